/*
 * Holds one hint entry of three integers and two strings, and converts it to and from a Thrift
 * protocol, both on its own and as an element of UIHintListResponse's list. Property setters raise
 * __isset flags. Read fills the object through those setters as fields arrive, in any order. Write
 * emits the flagged fields in ID order 1 to 5, followed by the stop marker. The two strings must
 * also be non-null to be written.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UIHintResponse : Thrift.Protocol.TBase
  {
    private int _uiID;
    private int _showType;
    private int _index;
    private string _icon;
    private string _warningContent;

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

    public int ShowType
    {
      get
      {
        return _showType;
      }
      set
      {
        // As with every setter here, assigning any value, including 0, marks the field for
        // writing.
        __isset.showType = true;
        this._showType = value;
      }
    }

    public int Index
    {
      get
      {
        return _index;
      }
      set
      {
        __isset.index = true;
        this._index = value;
      }
    }

    public string Icon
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

    public string WarningContent
    {
      get
      {
        return _warningContent;
      }
      set
      {
        __isset.warningContent = true;
        this._warningContent = value;
      }
    }


    /// <summary>
    /// The flags are public and can be cleared directly, which stops a field from being written
    /// without changing its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool uiID;
      public bool showType;
      public bool index;
      public bool icon;
      public bool warningContent;
    }

    public UIHintResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker ends this struct. When the struct is nested in a list, returning here
        // lets the parent read the next element.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              UiID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ShowType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Icon is only taken as a string. A field 4 of any other type is skipped, and Icon
            // keeps its earlier value and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              Icon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              WarningContent = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UIHintResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused, and every block sets Name, Type and ID itself. Dropping one
      // of those assignments would carry over the previous field's value.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.uiID) {
        field.Name = "uiID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UiID);
        oprot.WriteFieldEnd();
      }
      if (__isset.showType) {
        field.Name = "showType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShowType);
        oprot.WriteFieldEnd();
      }
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      // A null Icon is omitted even when flagged, so after Icon = null the receiver sees field 4
      // as absent. An empty string, by contrast, is still written.
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      // Field 5 follows the same rule: the value must be non-null as well as flagged.
      if (WarningContent != null && __isset.warningContent) {
        field.Name = "warningContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(WarningContent);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UIHintResponse(");
      __sb.Append("UiID: ");
      __sb.Append(UiID);
      __sb.Append(",ShowType: ");
      __sb.Append(ShowType);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",Icon: ");
      // A null Icon or WarningContent appends nothing, so the output shows only the label.
      __sb.Append(Icon);
      __sb.Append(",WarningContent: ");
      __sb.Append(WarningContent);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
