/*
 * Carries credentials and client details as a Thrift struct of seven optional fields, IDs 1 to 7,
 * assigned in alphabetical order of name. Each property setter raises its flag in __isset, and
 * Write consults those flags to decide which fields go on the wire, so a value placed only in the
 * private field is never sent. Read walks the incoming fields until the stop marker and assigns
 * through the setters, so the flags track what arrived. It discards unknown IDs and mismatched
 * wire types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LoginRequest : Thrift.Protocol.TBase
  {
    // Login request types (Type); FastGameScript combines NORMAL | FAST.
    public const int NORMAL_LOGIN_REQUEST = 1;
    /// <summary>
    /// Each constant is a distinct bit. For example, NORMAL | FAST gives 3, and all four together
    /// give 15, which still fits in the byte-sized Type.
    /// </summary>
    public const int FAST_LOGIN_REQUEST = 2;
    public const int REGISTRATION_LOGIN_REQUEST = 4;
    public const int MODIFY_PASSWORD_REQUEST = 8;

    private string _client_type;
    private string _client_version;
    private string _newPassword;
    private string _password;
    private string _publisher;
    /// <summary>
    /// Held as a byte and sent as a Thrift Byte field (ID 6), so its range is that of a byte rather
    /// than an int.
    /// </summary>
    private byte _type;
    private string _userName;

    public string Client_type
    {
      get
      {
        return _client_type;
      }
      set
      {
        __isset.client_type = true;
        this._client_type = value;
      }
    }

    public string Client_version
    {
      get
      {
        return _client_version;
      }
      set
      {
        __isset.client_version = true;
        this._client_version = value;
      }
    }

    public string NewPassword
    {
      get
      {
        return _newPassword;
      }
      set
      {
        __isset.newPassword = true;
        this._newPassword = value;
      }
    }

    public string Password
    {
      get
      {
        return _password;
      }
      set
      {
        __isset.password = true;
        this._password = value;
      }
    }

    public string Publisher
    {
      get
      {
        return _publisher;
      }
      set
      {
        __isset.publisher = true;
        this._publisher = value;
      }
    }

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


    /// <summary>
    /// Each flag records whether its property has been assigned since construction, and nothing in
    /// this class ever clears one. Assigning null to a string property therefore still leaves its
    /// flag true, and Write relies on its separate null check for that case.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool client_type;
      public bool client_version;
      public bool newPassword;
      public bool password;
      public bool publisher;
      public bool type;
      public bool userName;
    }

    public LoginRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order, and any of them may be missing. Properties absent from the
      // stream keep whatever value they held before Read, so a reused instance can carry values
      // from an earlier message.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Client_type = iprot.ReadString();
            } else { 
              // Every case follows the same pattern: an expected ID with the wrong wire type is
              // skipped rather than read, so the property and its flag stay untouched.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Client_version = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              NewPassword = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Password = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Publisher = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs beyond 7 are consumed with Skip using their declared type, so the stream stays
          // aligned for the next ReadFieldBegin.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoginRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Each block must set Name, Type and ID
      // before WriteFieldBegin, or the previous field's values would be sent.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Client_type != null && __isset.client_type) {
        field.Name = "client_type";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Client_type);
        oprot.WriteFieldEnd();
      }
      if (Client_version != null && __isset.client_version) {
        field.Name = "client_version";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Client_version);
        oprot.WriteFieldEnd();
      }
      if (NewPassword != null && __isset.newPassword) {
        field.Name = "newPassword";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NewPassword);
        oprot.WriteFieldEnd();
      }
      if (Password != null && __isset.password) {
        field.Name = "password";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Password);
        oprot.WriteFieldEnd();
      }
      if (Publisher != null && __isset.publisher) {
        field.Name = "publisher";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Publisher);
        oprot.WriteFieldEnd();
      }
      // Type is a value type, so only the flag is checked. Once assigned, even a 0 is written,
      // while a Type that was never assigned is omitted.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list, and the reading side's loop breaks on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Fields appear in declaration order. A null string property adds nothing after its label,
      // and a Type never assigned shows as 0.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LoginRequest(");
      __sb.Append("Client_type: ");
      __sb.Append(Client_type);
      __sb.Append(",Client_version: ");
      __sb.Append(Client_version);
      __sb.Append(",NewPassword: ");
      __sb.Append(NewPassword);
      __sb.Append(",Password: ");
      __sb.Append(Password);
      __sb.Append(",Publisher: ");
      __sb.Append(Publisher);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
