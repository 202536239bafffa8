/*
 * Wraps a single text field, exception_content, in a message that is read from and written to a
 * Thrift protocol. Read walks fields until the Stop marker and keeps field 1 only when it arrives
 * as a string, skipping everything else. Write emits that field under ID 1 only when it has been
 * set and is not null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExceptionCollectionRequest : Thrift.Protocol.TBase
  {
    private string _exception_content;

    public string Exception_content
    {
      get
      {
        return _exception_content;
      }
      set
      {
        __isset.exception_content = true;
        this._exception_content = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool exception_content;
    }

    public ExceptionCollectionRequest() {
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
            // A field 1 of any other wire type is skipped rather than read, so Exception_content
            // and its __isset flag stay as they were.
            if (field.Type == Thrift.Protocol.TType.String) {
              Exception_content = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExceptionCollectionRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Exception_content != null && __isset.exception_content) {
        field.Name = "exception_content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Exception_content);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExceptionCollectionRequest(");
      __sb.Append("Exception_content: ");
      // StringBuilder appends nothing for a null string, so an unset value prints as an empty
      // entry before the closing parenthesis.
      __sb.Append(Exception_content);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
