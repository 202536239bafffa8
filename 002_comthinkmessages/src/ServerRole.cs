/*
 * Holds an int user ID, a name and two more ints, serializes them as Thrift fields 1 to 4, and
 * serves as the element type of the role list in ServerListResponse. Setters record assignments in
 * __isset. Write sends only recorded fields, and the name only when non-null, followed by a stop
 * marker. Read fills the properties back through those setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServerRole : Thrift.Protocol.TBase
  {
    private int _userId;
    private string _userName;
    private int _level;
    private int _icon;

    public int UserId
    {
      get
      {
        return _userId;
      }
      set
      {
        __isset.userId = true;
        this._userId = value;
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

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }


    /// <summary>
    /// Read assigns through the setters, so a decoded instance has exactly the flags of the fields
    /// it received, and writing it again reproduces those fields.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool userId;
      public bool userName;
      public bool level;
      public bool icon;
    }

    public ServerRole() {
    }

    /// <summary>
    /// Repeated IDs in the stream are read in turn, so the last occurrence wins.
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
              UserId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Level and Icon get no bounds here; a negative value is stored and resent unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 4 are skipped, so extra fields do not stop decoding.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerRole");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.userId) {
        field.Name = "userId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UserId);
        oprot.WriteFieldEnd();
      }
      // Example: after UserName = null and Level = 10, Write sends only field 3 with 10. The
      // set-but-null name is dropped, and UserId and Icon, never assigned, are absent.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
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
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      // The stop marker is required for the reader's loop to end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServerRole(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",UserName: ");
      // A null UserName appends nothing, giving text such as "UserName: ,Level: 10".
      __sb.Append(UserName);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
