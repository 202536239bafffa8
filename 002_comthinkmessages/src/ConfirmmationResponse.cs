/*
 * Carries five fields to and from a Thrift protocol under field IDs 1 through 5: byte RequestType,
 * byte Type, string Content, bool Ischecked and int UiID. Setters raise the matching __isset flags
 * that Write consults, and Read goes through the setters. A round trip therefore keeps both the
 * values and which of them were present. Unknown IDs and mismatched wire types are skipped rather
 * than rejected.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ConfirmmationResponse : Thrift.Protocol.TBase
  {
    private byte _requestType;
    private byte _type;
    private string _content;
    private bool _ischecked;
    private int _uiID;

    public byte RequestType
    {
      get
      {
        return _requestType;
      }
      set
      {
        __isset.requestType = true;
        this._requestType = value;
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

    public string Content
    {
      get
      {
        return _content;
      }
      // Assigning null still raises the flag, but Write also requires a non-null value, so a null
      // Content is never sent.
      set
      {
        __isset.content = true;
        this._content = value;
      }
    }

    public bool Ischecked
    {
      get
      {
        return _ischecked;
      }
      set
      {
        __isset.ischecked = true;
        this._ischecked = value;
      }
    }

    public int UiID
    {
      get
      {
        return _uiID;
      }
      set
      {
        __isset.uiID = true;
        this._uiID = value;
      }
    }


    /// <summary>
    /// Nothing here lowers these presence flags, so an instance reused across messages keeps
    /// earlier fields marked.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool requestType;
      public bool type;
      public bool content;
      public bool ischecked;
      public bool uiID;
    }

    public ConfirmmationResponse() {
    }

    /// <summary>
    /// Fields can arrive in any order because the switch dispatches on ID, and a later occurrence
    /// of the same ID overwrites the earlier value.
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
              RequestType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // RequestType and Type share the Byte wire type, so only the field ID tells them
            // apart; swapping IDs 1 and 2 would swap the values without any error.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Ischecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              UiID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skipping by wire type keeps the reader at the next field header when an ID is
            // unknown.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConfirmmationResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and each block sets Name, Type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.requestType) {
        field.Name = "requestType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(RequestType);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // Content needs both a raised flag and a non-null value, while the value fields need only
      // the flag, so an explicit false or 0 is still sent.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.ischecked) {
        field.Name = "ischecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Ischecked);
        oprot.WriteFieldEnd();
      }
      if (__isset.uiID) {
        field.Name = "uiID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UiID);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is always written, even for an empty instance, because it ends the
      // reader's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whatever its flag, and a null Content appends nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ConfirmmationResponse(");
      __sb.Append("RequestType: ");
      __sb.Append(RequestType);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Content: ");
      __sb.Append(Content);
      __sb.Append(",Ischecked: ");
      __sb.Append(Ischecked);
      __sb.Append(",UiID: ");
      __sb.Append(UiID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
