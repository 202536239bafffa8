/*
 * Wraps a single string, Content, for Thrift transport. Assigning it raises the content flag, and
 * Write sends field 1 only when that flag is set and the value is non-null. Read accepts field 1
 * only as a string and skips everything else.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class YeePayResponse : Thrift.Protocol.TBase
  {
    private string _content;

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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool content;
    }

    public YeePayResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Reading stops at the Stop field; any other ID, or field 1 with a non-string type, is
        // skipped.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("YeePayResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // With Content unset or null, the struct is written with only its stop marker; Read turns
      // that into an object whose Content stays null and whose flag stays false.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("YeePayResponse(");
      __sb.Append("Content: ");
      __sb.Append(Content);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
