/*
 * Carries nine optional fields, from To_user_id and User_id through the link values, Content, the
 * 64-bit ChatTime, ChatType and Icon, and moves them through a Thrift protocol. Each setter raises
 * a matching flag in __isset. Write goes through IDs 1 to 9 and sends each field whose flag is up;
 * LinkText and Content must also be non-null. Read matches arriving fields by ID and wire type and
 * stores them through the same setters, so after Read the flags mark which fields the sender
 * included.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ChatResponse : Thrift.Protocol.TBase
  {
    private int _to_user_id;
    private int _user_id;
    private byte _linkType;
    private string _linkText;
    private int _linkId;
    private string _content;
    /// <summary>
    /// ChatTime is the only 64-bit field. It travels as I64 under ID 7, and a sender using I32 for
    /// it would have the field skipped.
    /// </summary>
    private long _chatTime;
    private byte _chatType;
    private int _icon;

    public int To_user_id
    {
      get
      {
        return _to_user_id;
      }
      set
      {
        __isset.to_user_id = true;
        this._to_user_id = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public byte LinkType
    {
      get
      {
        return _linkType;
      }
      set
      {
        __isset.linkType = true;
        this._linkType = value;
      }
    }

    public string LinkText
    {
      get
      {
        return _linkText;
      }
      set
      {
        __isset.linkText = true;
        this._linkText = value;
      }
    }

    public int LinkId
    {
      get
      {
        return _linkId;
      }
      set
      {
        __isset.linkId = true;
        this._linkId = value;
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

    public long ChatTime
    {
      get
      {
        return _chatTime;
      }
      set
      {
        __isset.chatTime = true;
        this._chatTime = value;
      }
    }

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
    /// The flags are public, so code may lower one to hold back a value. For example, setting
    /// __isset.icon to false keeps Icon out of Write while the property still returns it.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool to_user_id;
      public bool user_id;
      public bool linkType;
      public bool linkText;
      public bool linkId;
      public bool content;
      public bool chatTime;
      public bool chatType;
      public bool icon;
    }

    public ChatResponse() {
    }

    /// <summary>
    /// Read keeps no record of order and resets nothing. When the input has field 6 twice, the
    /// second Content wins. Fields the input lacks keep the values left by any earlier Read on the
    /// same instance.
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
              To_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // LinkType and ChatType are single bytes under IDs 3 and 8; an I32 under either ID is
          // skipped rather than narrowed.
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              LinkType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              LinkText = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LinkId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // The I64 value goes straight into the long property with no range check.
            if (field.Type == Thrift.Protocol.TType.I64) {
              ChatTime = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ChatType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping by type consumes the whole value, including nested structs or lists, so the
          // loop stays aligned on the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ChatResponse");
      oprot.WriteStructBegin(struc);
      // One field descriptor is filled and reused for all nine blocks below.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Integer fields are gated on the flag alone, so an assigned 0 user id is written. An
      // unassigned one is omitted and reads back as 0 with its flag false.
      if (__isset.to_user_id) {
        field.Name = "to_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(To_user_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.linkType) {
        field.Name = "linkType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(LinkType);
        oprot.WriteFieldEnd();
      }
      // LinkText and Content both need a non-null value as well as a raised flag; the other fields
      // are value types and have no null check.
      if (LinkText != null && __isset.linkText) {
        field.Name = "linkText";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LinkText);
        oprot.WriteFieldEnd();
      }
      if (__isset.linkId) {
        field.Name = "linkId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LinkId);
        oprot.WriteFieldEnd();
      }
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // Written with WriteI64 to match the I64 type that Read expects for ID 7.
      if (__isset.chatTime) {
        field.Name = "chatTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(ChatTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.chatType) {
        field.Name = "chatType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ChatType);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the field list, and Read on the other side loops until it sees it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line dump of all nine properties in field order, printing 0 or blank for any
    /// that were never set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ChatResponse(");
      __sb.Append("To_user_id: ");
      __sb.Append(To_user_id);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",LinkType: ");
      __sb.Append(LinkType);
      __sb.Append(",LinkText: ");
      __sb.Append(LinkText);
      __sb.Append(",LinkId: ");
      __sb.Append(LinkId);
      __sb.Append(",Content: ");
      __sb.Append(Content);
      __sb.Append(",ChatTime: ");
      __sb.Append(ChatTime);
      __sb.Append(",ChatType: ");
      __sb.Append(ChatType);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
