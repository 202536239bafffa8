/*
 * Holds a byte ChatType (field 1) and two strings, NickName (field 2) and Content (field 3), and
 * reads or writes them as Thrift fields. Setters raise flags in __isset. Write sends the byte
 * whenever its flag is up, and each string only when its flag is up and the value is non-null.
 * Read fills the properties through the setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ChatRequest : Thrift.Protocol.TBase
  {
    private byte _chatType;
    private string _nickName;
    private string _content;

    public byte ChatType
    {
      get
      {
        return _chatType;
      }
      set
      {
        __isset.chatType = true;
        this._chatType = value;
      }
    }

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

    public string Content
    {
      get
      {
        return _content;
      }
      set
      {
        __isset.content = true;
        this._content = value;
      }
    }


    /// <summary>
    /// One flag per property, raised by the setters and never lowered here; together they decide
    /// what Write emits.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool chatType;
      public bool nickName;
      public bool content;
    }

    public ChatRequest() {
    }

    /// <summary>
    /// Fields can come in any order. A string sent under ID 1, or a byte under ID 2, does not match
    /// and is skipped, so the property keeps any earlier value.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ChatType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              NickName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ChatRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // ChatType has no null check because a byte always has a value. An unassigned ChatType is
      // left out, while an assigned 0 is sent.
      if (__isset.chatType) {
        field.Name = "chatType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ChatType);
        oprot.WriteFieldEnd();
      }
      // An empty NickName is still written as a zero-length string; only null or never-assigned
      // values are left out.
      if (NickName != null && __isset.nickName) {
        field.Name = "nickName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NickName);
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows the stored values regardless of the flags, so a NickName that Write will not send can
    /// still appear here.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ChatRequest(");
      __sb.Append("ChatType: ");
      __sb.Append(ChatType);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Content: ");
      __sb.Append(Content);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
