/*
 * Carries a one-byte Type plus three integer ids (instance, dungeon, user) as a Thrift struct with
 * field IDs 1 to 4. Setters mark each field in __isset. Write sends only the marked fields, in ID
 * order, and ends with a Stop marker. Read fills the properties through those same setters, so
 * every received field becomes marked. Fields with an unexpected wire type or an unknown ID are
 * skipped rather than rejected.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PersonsDungeonRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Travels as Thrift field ID 1 with the Byte wire type; this class gives its values no meaning
    /// of their own.
    /// </summary>
    private byte _type;
    private int _instance_id;
    private int _dungeon_id;
    private int _user_id;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      set
      {
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }

    public int Dungeon_id
    {
      get
      {
        return _dungeon_id;
      }
      set
      {
        __isset.dungeon_id = true;
        this._dungeon_id = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }


    /// <summary>
    /// Because 0 is also the default for every field here, these flags are the only way to tell
    /// "set to 0" apart from "never set", both when writing and after reading.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool instance_id;
      public bool dungeon_id;
      public bool user_id;
    }

    public PersonsDungeonRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Flags are not reset before reading. Reading into a reused instance keeps the values and
      // flags from earlier data for any field missing this time.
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
            // Only the Byte wire type is accepted for ID 1. If an I32 arrives under ID 1, it is
            // skipped and Type stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every non-Stop field, whether it was read or skipped, so begin and end
        // calls stay paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonRequest");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field and overwritten with a name, type and ID
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_id) {
        field.Name = "dungeon_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Read's loop waits for this Stop marker; without it a reader would keep consuming whatever
      // follows in the stream.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PersonsDungeonRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Dungeon_id: ");
      __sb.Append(Dungeon_id);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
