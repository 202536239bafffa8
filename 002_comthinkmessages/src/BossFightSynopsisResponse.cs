/*
 * Groups two nested structs with a 32-bit Delay and reads and writes them as a Thrift struct:
 * PlayerBossFightResponse under ID 1, Delay under ID 2, and PlayerBossFightHarmResponse under ID
 * 3. It is itself an element of the list in BossFightSynopsisListResponse, so Read and Write run
 * once per entry inside that list. The nested types handle their own fields. Read creates each one
 * and calls its Read, and Write calls each one's Write between the field header and the field end.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightSynopsisResponse : Thrift.Protocol.TBase
  {
    private PlayerBossFightResponse _playerBossFight;
    private int _delay;
    private PlayerBossFightHarmResponse _playerBossFightHarm;

    public PlayerBossFightResponse PlayerBossFight
    {
      get
      {
        return _playerBossFight;
      }
      set
      {
        // Assigning null still raises the flag, but Write then omits the field because it also
        // checks for null.
        __isset.playerBossFight = true;
        this._playerBossFight = value;
      }
    }

    public int Delay
    {
      get
      {
        return _delay;
      }
      set
      {
        __isset.delay = true;
        this._delay = value;
      }
    }

    public PlayerBossFightHarmResponse PlayerBossFightHarm
    {
      get
      {
        return _playerBossFightHarm;
      }
      set
      {
        __isset.playerBossFightHarm = true;
        this._playerBossFightHarm = value;
      }
    }


    /// <summary>
    /// Delay depends only on its flag. The two struct fields need both the flag and a non-null
    /// object.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool playerBossFight;
      public bool delay;
      public bool playerBossFightHarm;
    }

    public BossFightSynopsisResponse() {
    }

    /// <summary>
    /// Stops at this struct's own stop marker. When called from BossFightSynopsisListResponse, that
    /// leaves the protocol at the next list element.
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
              // A struct field replaces any existing object instead of merging into it, so values
              // from an earlier read are lost.
              PlayerBossFight = new PlayerBossFightResponse();
              PlayerBossFight.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A 0 read from the wire is flagged like any other value, so it is sent again if
              // this object is written.
              Delay = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PlayerBossFightHarm = new PlayerBossFightHarmResponse();
              PlayerBossFightHarm.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightSynopsisResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The nested Write emits its own struct begin, fields and stop marker inside this field's
      // header and end.
      if (PlayerBossFight != null && __isset.playerBossFight) {
        field.Name = "playerBossFight";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        PlayerBossFight.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // An unassigned Delay is left out instead of being sent as 0.
      if (__isset.delay) {
        field.Name = "delay";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Delay);
        oprot.WriteFieldEnd();
      }
      if (PlayerBossFightHarm != null && __isset.playerBossFightHarm) {
        field.Name = "playerBossFightHarm";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PlayerBossFightHarm.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightSynopsisResponse(");
      __sb.Append("PlayerBossFight: ");
      // Null nested objects print as <null> instead of throwing.
      __sb.Append(PlayerBossFight== null ? "<null>" : PlayerBossFight.ToString());
      __sb.Append(",Delay: ");
      __sb.Append(Delay);
      __sb.Append(",PlayerBossFightHarm: ");
      __sb.Append(PlayerBossFightHarm== null ? "<null>" : PlayerBossFightHarm.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
