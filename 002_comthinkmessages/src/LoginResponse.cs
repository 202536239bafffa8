/*
 * Pairs an int server ID (field 1) with a session ID string (field 2) in a Thrift struct. The
 * setters raise presence flags. Write sends ServerId whenever its flag is set, sends SessionId
 * only when it is flagged and non-null, then writes the stop marker. Read fills the properties
 * through their setters and skips unknown IDs and wrong wire types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LoginResponse : Thrift.Protocol.TBase
  {
    private int _serverId;
    private string _sessionId;

    public int ServerId
    {
      get
      {
        return _serverId;
      }
      set
      {
        __isset.serverId = true;
        this._serverId = value;
      }
    }

    public string SessionId
    {
      get
      {
        return _sessionId;
      }
      set
      {
        __isset.sessionId = true;
        this._sessionId = value;
      }
    }


    /// <summary>
    /// ServerId is an int, so 0 is both its default and a valid value. Only this flag tells Write
    /// whether to send it.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool serverId;
      public bool sessionId;
    }

    public LoginResponse() {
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
            // Field 1 is accepted only as an I32. A field 1 sent as I64, for example, is skipped,
            // and ServerId keeps its previous value, which is 0 on a fresh instance.
            if (field.Type == Thrift.Protocol.TType.I32) {
              ServerId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              SessionId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoginResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.serverId) {
        field.Name = "serverId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ServerId);
        oprot.WriteFieldEnd();
      }
      if (SessionId != null && __isset.sessionId) {
        field.Name = "sessionId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SessionId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LoginResponse(");
      __sb.Append("ServerId: ");
      // A ServerId never assigned prints as 0, the same as an explicit 0. Check __isset.serverId
      // to tell the two apart.
      __sb.Append(ServerId);
      __sb.Append(",SessionId: ");
      __sb.Append(SessionId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
