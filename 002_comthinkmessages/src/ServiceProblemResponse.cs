/*
 * Carries a reply of three text fields (a nickname, the problem description and the reply) and
 * moves it to and from a Thrift protocol stream. Setters raise flags in __isset, and Read fills
 * the object through those setters. Write emits a field only when its flag is set and its value is
 * non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServiceProblemResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields; set them through the properties so the presence flags stay in step with the
    /// values.
    /// </summary>
    private string _nickName;
    private string _problem_desc;
    private string _problem_reply;

    public string NickName
    {
      get
      {
        return _nickName;
      }
      set
      {
        __isset.nickName = true;
        this._nickName = value;
      }
    }

    public string Problem_desc
    {
      get
      {
        return _problem_desc;
      }
      set
      {
        __isset.problem_desc = true;
        this._problem_desc = value;
      }
    }

    public string Problem_reply
    {
      get
      {
        return _problem_reply;
      }
      set
      {
        __isset.problem_reply = true;
        this._problem_reply = value;
      }
    }


    /// <summary>
    /// Flags start false with the object and are never cleared here, so reusing an instance for
    /// another Read keeps flags from the earlier message.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool nickName;
      public bool problem_desc;
      public bool problem_reply;
    }

    public ServiceProblemResponse() {
    }

    /// <summary>
    /// All three fields must arrive as String; a field with the right ID but another wire type is
    /// skipped, and its property is left untouched.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              NickName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Problem_desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Problem_reply = iprot.ReadString();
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

    /// <summary>
    /// Field IDs 1 to 3 and their String type form the contract with Read, so renumbering a field
    /// here without changing Read breaks decoding. Example: NickName set, Problem_desc unset and
    /// Problem_reply set to null give field 1, then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServiceProblemResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (NickName != null && __isset.nickName) {
        field.Name = "nickName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NickName);
        oprot.WriteFieldEnd();
      }
      if (Problem_desc != null && __isset.problem_desc) {
        field.Name = "problem_desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Problem_desc);
        oprot.WriteFieldEnd();
      }
      if (Problem_reply != null && __isset.problem_reply) {
        field.Name = "problem_reply";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Problem_reply);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null strings append nothing, so a new object prints as ServiceProblemResponse(NickName:
    /// ,Problem_desc: ,Problem_reply: ).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServiceProblemResponse(");
      __sb.Append("NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Problem_desc: ");
      __sb.Append(Problem_desc);
      __sb.Append(",Problem_reply: ");
      __sb.Append(Problem_reply);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
