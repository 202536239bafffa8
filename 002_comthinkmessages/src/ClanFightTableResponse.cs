/*
 * Carries one clan-fight table entry across a Thrift protocol: an index, a state byte and a time
 * string. Each property setter raises a matching flag in __isset. Read fills the properties
 * through those setters, so it raises the flags too, and Write sends only the flagged fields. Read
 * and Write agree on field IDs 1 to 3 and their wire types, so an instance written by Write reads
 * back with the same values and flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightTableResponse : Thrift.Protocol.TBase
  {
    private int _fightIndex;
    private byte _state;
    private string _fightTime;

    public int FightIndex
    {
      get
      {
        return _fightIndex;
      }
      set
      {
        // Raising the flag here is what makes Write send the field. Assigning 0 still counts as
        // set, so FightIndex = 0 is sent, while an index that was never assigned is left out.
        __isset.fightIndex = true;
        this._fightIndex = value;
      }
    }

    public byte State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public string FightTime
    {
      get
      {
        return _fightTime;
      }
      set
      {
        __isset.fightTime = true;
        this._fightTime = value;
      }
    }


    /// <summary>
    /// This is a public field, so a caller can clear a flag directly to drop that field from the
    /// next Write. A new instance starts with every flag false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fightIndex;
      public bool state;
      public bool fightTime;
    }

    public ClanFightTableResponse() {
    }

    /// <summary>
    /// Reads fields until the Stop marker that Write puts at the end. Nothing is reset first, so
    /// fields missing from the stream keep their old values and flags.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              FightIndex = iprot.ReadI32();
            } else { 
              // If field 1 arrives with another wire type, it is skipped whole and FightIndex and
              // its flag stay unchanged.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              State = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              FightTime = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightTableResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fightIndex) {
        field.Name = "fightIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FightIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(State);
        oprot.WriteFieldEnd();
      }
      // The string needs both a non-null value and its flag. Setting FightTime = null raises the
      // flag, but Write still leaves the field out.
      if (FightTime != null && __isset.fightTime) {
        field.Name = "fightTime";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FightTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightTableResponse(");
      __sb.Append("FightIndex: ");
      __sb.Append(FightIndex);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",FightTime: ");
      __sb.Append(FightTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
