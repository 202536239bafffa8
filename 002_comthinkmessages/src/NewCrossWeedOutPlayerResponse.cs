/*
 * Holds a player entry for an elimination view (id, name, icon, fighting capacity) and maps it to
 * and from Thrift fields 1 to 4. Setters raise __isset flags. Write emits only the flagged fields,
 * and UserName also has to be non-null. Read routes matching fields through those setters until
 * Stop. Unlike the int user ids in the other messages, User_id here is a 64-bit I64 on the wire,
 * so both sides must agree on that type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossWeedOutPlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The 64-bit id is written with WriteI64 and read only when the field arrives as TType.I64.
    /// </summary>
    private long _user_id;
    private string _userName;
    private int _icon;
    private int _fighting_capacity;

    public long User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // The flag is raised for any value, so an id of 0 is still sent once it has been assigned.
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

    public int Fighting_capacity
    {
      get
      {
        return _fighting_capacity;
      }
      set
      {
        __isset.fighting_capacity = true;
        this._fighting_capacity = value;
      }
    }


    /// <summary>
    /// Presence flags per field. They are not cleared by Read, so flags from an earlier decode on
    /// the same instance remain raised.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool userName;
      public bool icon;
      public bool fighting_capacity;
    }

    public NewCrossWeedOutPlayerResponse() {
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
            // The wire type must be I64. If field 1 arrives as I32, for example 42 sent as a
            // 32-bit value, it is skipped, and User_id keeps its old value with its flag
            // unchanged.
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id = iprot.ReadI64();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, which lets extra fields pass through harmlessly.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossWeedOutPlayerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ID order, and field 1 is declared as I64 to match what Read expects.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id);
        oprot.WriteFieldEnd();
      }
      // UserName is omitted when it is null, even if its flag is raised.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting_capacity) {
        field.Name = "fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting_capacity);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The text prints all four values whether or not they are flagged. A null name appends
    /// nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossWeedOutPlayerResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Fighting_capacity: ");
      __sb.Append(Fighting_capacity);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
