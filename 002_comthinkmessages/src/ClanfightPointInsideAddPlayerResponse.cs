/*
 * Carries a point ID and one player struct for a clan-fight point, sent over Thrift as field 1
 * (I32) and field 2 (struct). The setters mark presence, and Read fills the object through them,
 * handing the player's contents to that player type's own Read. Write emits a field only when its
 * flag is set and, for the player, only when it is also non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanfightPointInsideAddPlayerResponse : Thrift.Protocol.TBase
  {
    private int _targetPointId;
    private ClanFightPlayerResponse _addPlayer;

    public int TargetPointId
    {
      get
      {
        return _targetPointId;
      }
      set
      {
        __isset.targetPointId = true;
        this._targetPointId = value;
      }
    }

    public ClanFightPlayerResponse AddPlayer
    {
      get
      {
        return _addPlayer;
      }
      set
      {
        __isset.addPlayer = true;
        this._addPlayer = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool targetPointId;
      public bool addPlayer;
    }

    public ClanfightPointInsideAddPlayerResponse() {
    }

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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The wire type here is I32; a peer that sends field 1 as I16 has it skipped, and
              // TargetPointId keeps its prior value and flag.
              TargetPointId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 2 creates a fresh player object and flags it before reading its contents,
              // replacing any player held from an earlier Read.
              AddPlayer = new ClanFightPlayerResponse();
              AddPlayer.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanfightPointInsideAddPlayerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Written whenever flagged, so a point ID of 0 is sent only if it was actually assigned.
      if (__isset.targetPointId) {
        field.Name = "targetPointId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetPointId);
        oprot.WriteFieldEnd();
      }
      if (AddPlayer != null && __isset.addPlayer) {
        field.Name = "addPlayer";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        AddPlayer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanfightPointInsideAddPlayerResponse(");
      __sb.Append("TargetPointId: ");
      __sb.Append(TargetPointId);
      __sb.Append(",AddPlayer: ");
      // An absent player prints as <null>, while an unset point ID prints as 0.
      __sb.Append(AddPlayer== null ? "<null>" : AddPlayer.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
