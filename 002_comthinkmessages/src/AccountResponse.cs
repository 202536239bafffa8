/*
 * Carries a user name and a password as a Thrift struct under field IDs 1 and 2. Each property
 * setter records in __isset that its value was assigned. Write checks those flags and emits only
 * assigned, non-null fields, followed by the Stop marker. Read fills the properties back from a
 * stream through the same setters, which sets the same flags. ToString gives a one-line text form
 * of both values.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AccountResponse : Thrift.Protocol.TBase
  {
    private string _userName;
    private string _password;

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        // Setting the flag is what makes Write send the field; assigning the backing field
        // directly would leave it out of the output.
        __isset.userName = true;
        this._userName = value;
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


    /// <summary>
    /// This struct is held by value, so the setters' flag writes update this instance's copy in
    /// place. It is also public, so a caller can clear a flag to drop a field from Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool userName;
      public bool password;
    }

    public AccountResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Read loops until the Stop marker and never clears earlier values, so reading into a used
      // instance keeps any field the stream omits.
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
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Password = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AccountResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      if (Password != null && __isset.password) {
        field.Name = "password";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Password);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AccountResponse(");
      __sb.Append("UserName: ");
      __sb.Append(UserName);
      __sb.Append(",Password: ");
      __sb.Append(Password);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
