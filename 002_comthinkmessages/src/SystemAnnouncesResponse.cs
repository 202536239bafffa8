/*
 * Carries three optional text values and converts them to and from a Thrift protocol stream. Each
 * property setter records in __isset that its value was assigned. Read walks the incoming fields
 * and fills the properties through those setters. Write emits only fields whose flag is set and
 * whose string is non-null, so which fields are present survives a round trip. ToString only
 * formats the current values and leaves the flags alone.
 */
namespace com.think.messages
{
  /// <summary>
  /// The nested Isset struct carries the same attribute, so the presence flags go with the object
  /// when .NET serializes it outside Thrift.
  /// </summary>
  [System.SerializableAttribute]
  public class SystemAnnouncesResponse : Thrift.Protocol.TBase
  {
    private string _content;
    private string _allServerContent;
    private string _newServerContent;

    public string Content
    {
      get
      {
        return _content;
      }
      set
      {
        // Setting the flag here is what later makes Write include field 1. Assigning null still
        // sets the flag, but Write's null check then leaves the field out.
        __isset.content = true;
        this._content = value;
      }
    }

    public string AllServerContent
    {
      get
      {
        return _allServerContent;
      }
      set
      {
        __isset.allServerContent = true;
        this._allServerContent = value;
      }
    }

    public string NewServerContent
    {
      get
      {
        return _newServerContent;
      }
      set
      {
        __isset.newServerContent = true;
        this._newServerContent = value;
      }
    }


    /// <summary>
    /// The field is public and writable, so a caller can clear a flag to drop a field from Write
    /// without touching the stored string. All flags start false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool content;
      public bool allServerContent;
      public bool newServerContent;
    }

    public SystemAnnouncesResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // The loop runs until the Stop marker. A field absent from the stream leaves its property
      // and flag unchanged, so reading into a reused instance keeps the earlier values.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // An id of 1 with a non-string wire type is skipped and Content stays unset. Ids 2 and
            // 3 follow the same rule.
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              AllServerContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              NewServerContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are discarded whole, so extra fields in the stream do not break the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SystemAnnouncesResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, with its name, type and id overwritten before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (AllServerContent != null && __isset.allServerContent) {
        field.Name = "allServerContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AllServerContent);
        oprot.WriteFieldEnd();
      }
      if (NewServerContent != null && __isset.newServerContent) {
        field.Name = "newServerContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NewServerContent);
        oprot.WriteFieldEnd();
      }
      // The reader's loop in Read ends on this Stop marker. Without it, a reader would run on past
      // this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SystemAnnouncesResponse(");
      __sb.Append("Content: ");
      // StringBuilder.Append with a null string adds nothing, so an unset value shows as an empty
      // slot.
      __sb.Append(Content);
      __sb.Append(",AllServerContent: ");
      __sb.Append(AllServerContent);
      __sb.Append(",NewServerContent: ");
      __sb.Append(NewServerContent);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
