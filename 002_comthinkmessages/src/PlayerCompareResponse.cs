/*
 * Pairs two PlayerResponse structs, a source and a target, as Thrift fields 1 and 2. Setting
 * either property raises its __isset flag. Write emits only players that are flagged and non-null,
 * each through the player's own Write. Read rebuilds each player from whichever field arrives and
 * skips mismatched or unknown fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerCompareResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The two players are independent, so a response may carry one, both or neither.
    /// </summary>
    private PlayerResponse _sourcePlayer;
    private PlayerResponse _targetPlayer;

    public PlayerResponse SourcePlayer
    {
      get
      {
        return _sourcePlayer;
      }
      set
      {
        // The flag is raised even when null is assigned. Write also checks for null, so
        // SourcePlayer = null leaves the field out.
        __isset.sourcePlayer = true;
        this._sourcePlayer = value;
      }
    }

    public PlayerResponse TargetPlayer
    {
      get
      {
        return _targetPlayer;
      }
      set
      {
        __isset.targetPlayer = true;
        this._targetPlayer = value;
      }
    }


    /// <summary>
    /// Presence flags start false on a new instance. Read and the setters raise them, and nothing
    /// here clears them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool sourcePlayer;
      public bool targetPlayer;
    }

    public PlayerCompareResponse() {
    }

    /// <summary>
    /// Reads field headers until a Stop header. A Struct under ID 1 or 2 becomes a new
    /// PlayerResponse filled by its own Read. Any other type or ID is skipped. Players absent from
    /// the stream keep their earlier values and flags.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              SourcePlayer = new PlayerResponse();
              SourcePlayer.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              TargetPlayer = new PlayerResponse();
              TargetPlayer.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerCompareResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only TargetPlayer set, this block is skipped and the output is field 2
      // followed by the stop marker.
      if (SourcePlayer != null && __isset.sourcePlayer) {
        field.Name = "sourcePlayer";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        SourcePlayer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (TargetPlayer != null && __isset.targetPlayer) {
        field.Name = "targetPlayer";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        TargetPlayer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Nested players are expanded with their own ToString, and a null player prints &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerCompareResponse(");
      __sb.Append("SourcePlayer: ");
      __sb.Append(SourcePlayer== null ? "<null>" : SourcePlayer.ToString());
      __sb.Append(",TargetPlayer: ");
      __sb.Append(TargetPlayer== null ? "<null>" : TargetPlayer.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
