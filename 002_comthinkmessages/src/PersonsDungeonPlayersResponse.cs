/*
 * Carries a user id, a user name and a level, and moves them to and from a Thrift protocol stream
 * as fields 1 (I32), 2 (String) and 3 (I32). Each property setter raises a matching flag in
 * __isset. Write emits only flagged fields, so a value never assigned is left out rather than sent
 * as 0 or null. Read walks the incoming fields until the Stop marker. It assigns recognised fields
 * through the setters, which also flags them, and skips everything else. A Read followed by a
 * Write therefore echoes back only the fields that actually arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PersonsDungeonPlayersResponse : Thrift.Protocol.TBase
  {
    private int _user_id;
    private string _user_name;
    private int _level;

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

    public string User_name
    {
      get
      {
        return _user_name;
      }
      set
      {
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field. Only the property setters set them and nothing in this class
    /// clears them, so explicitly assigning 0 still marks the field and Write will send it.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool user_name;
      public bool level;
    }

    public PersonsDungeonPlayersResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop field ends the struct. Fields that never arrived keep whatever value and flag
        // the instance already had.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // A known ID with the wrong wire type is skipped, not converted. For example, an I32
        // arriving under ID 2 leaves User_name and its flag untouched.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped as a whole, so data from a sender with extra fields can still
          // be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonPlayersResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // A name set to null is left out even though its flag is true, so the receiver sees it as
      // absent.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values whatever the flags say; an unset id shows as 0 and a null name
    /// appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PersonsDungeonPlayersResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
