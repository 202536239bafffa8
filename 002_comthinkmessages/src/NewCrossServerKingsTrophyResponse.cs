/*
 * Holds a trophy record with an activity identifier, a user, a name and a trophy type, and maps it
 * to and from Thrift fields 1 to 4. Setters raise flags in __isset, and Write sends only the
 * flagged fields, with string fields also needing a non-null value. Read goes through the same
 * setters, so after decoding the flags mark exactly the fields that arrived with the expected wire
 * type. Earlier values survive a Read for any field the message does not carry.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossServerKingsTrophyResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Activity_num is stored and sent as a string (field 1), not a number, so it must be written
    /// and read as TType.String.
    /// </summary>
    private string _activity_num;
    private int _user_id;
    private string _userName;
    private int _trophy_type;

    public string Activity_num
    {
      get
      {
        return _activity_num;
      }
      set
      {
        // Assigning null still raises the flag, but Write then skips the field because of its null
        // check.
        __isset.activity_num = true;
        this._activity_num = value;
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

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        __isset.userName = true;
        this._userName = value;
      }
    }

    public int Trophy_type
    {
      get
      {
        return _trophy_type;
      }
      set
      {
        __isset.trophy_type = true;
        this._trophy_type = value;
      }
    }


    /// <summary>
    /// Per-field presence flags. They are public, so a caller can clear one to keep that field out
    /// of the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool activity_num;
      public bool user_id;
      public bool userName;
      public bool trophy_type;
    }

    public NewCrossServerKingsTrophyResponse() {
    }

    /// <summary>
    /// Fields are read until the Stop marker. Reading into an existing instance leaves untouched
    /// any field that is absent from the message.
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
            // Field 1 is accepted only as a String. For example, an I32 sent under ID 1 is
            // skipped, and Activity_num keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.String) {
              Activity_num = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Trophy_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognized IDs are skipped, so fields this class does not define do not stop the
          // parse.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ID order 1 to 4, and the one TField instance is re-labelled before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsTrophyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A string field needs both a non-null value and the flag to be written.
      if (Activity_num != null && __isset.activity_num) {
        field.Name = "activity_num";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Activity_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      // Trophy_type is sent whenever it is flagged, zero included.
      if (__isset.trophy_type) {
        field.Name = "trophy_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Trophy_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All four members are printed regardless of the flags. A null string appends nothing after
    /// its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossServerKingsTrophyResponse(");
      __sb.Append("Activity_num: ");
      __sb.Append(Activity_num);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(",Trophy_type: ");
      __sb.Append(Trophy_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
