/*
 * Carries a hint record of twelve fields (eight 32-bit integers and four strings) and moves it to
 * and from a Thrift protocol stream under field IDs 1 to 12. Each setter raises its flag in
 * __isset, and Read assigns through the setters as fields arrive. Write walks the IDs in order and
 * emits only flagged fields, with a non-null test added for the strings. ToString prints all
 * twelve values whatever their flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class SkipHintResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields in wire-ID order; set them through the properties, since a direct assignment
    /// leaves the flag false and the value is never written.
    /// </summary>
    private int _id;
    private int _type;
    private int _level;
    private int _time;
    private string _title;
    private string _content;
    private string _buttonName;
    private string _general_name;
    private int _image;
    private int _inside_icon;
    private int _outside_icon;
    private int _ui_id;

    /// <summary>
    /// Each setter raises its flag even when the value equals the default, so Id = 0 is still sent.
    /// </summary>
    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    /// <summary>
    /// Type here is a 32-bit integer, unlike the one-byte type fields of the request messages.
    /// </summary>
    public int Type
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

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public int Time
    {
      get
      {
        return _time;
      }
      set
      {
        __isset.time = true;
        this._time = value;
      }
    }

    /// <summary>
    /// String setters flag the field even for null, but Write skips null strings, so a null
    /// assigned here is sent as absent.
    /// </summary>
    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        __isset.title = true;
        this._title = value;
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

    public string ButtonName
    {
      get
      {
        return _buttonName;
      }
      set
      {
        __isset.buttonName = true;
        this._buttonName = value;
      }
    }

    public string General_name
    {
      get
      {
        return _general_name;
      }
      set
      {
        __isset.general_name = true;
        this._general_name = value;
      }
    }

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public int Inside_icon
    {
      get
      {
        return _inside_icon;
      }
      set
      {
        __isset.inside_icon = true;
        this._inside_icon = value;
      }
    }

    public int Outside_icon
    {
      get
      {
        return _outside_icon;
      }
      set
      {
        __isset.outside_icon = true;
        this._outside_icon = value;
      }
    }

    public int Ui_id
    {
      get
      {
        return _ui_id;
      }
      set
      {
        __isset.ui_id = true;
        this._ui_id = value;
      }
    }


    /// <summary>
    /// Presence flags, all false in a new object. They are set by the setters and by Read and never
    /// reset here, so sending a smaller record needs a new instance or flags cleared directly.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool type;
      public bool level;
      public bool time;
      public bool title;
      public bool content;
      public bool buttonName;
      public bool general_name;
      public bool image;
      public bool inside_icon;
      public bool outside_icon;
      public bool ui_id;
    }

    public SkipHintResponse() {
    }

    /// <summary>
    /// Reads field headers until Stop. Each case checks both the ID and the expected type before
    /// assigning, and any mismatch or unknown ID is skipped, so a peer that sends extra IDs above
    /// 12 is still read.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // ReadFieldBegin yields the type and ID of the next field; the Stop type ends the loop
        // before any ID is tested.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Assigning through the property rather than the backing field is what records the
              // field as received.
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // IDs 5 to 8 are the only String fields; all other known IDs expect I32.
            if (field.Type == Thrift.Protocol.TType.String) {
              Title = iprot.ReadString();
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
            if (field.Type == Thrift.Protocol.TType.String) {
              ButtonName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              General_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Inside_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Outside_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ui_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skip consumes the whole value of an unrecognised field, including nested structs or
          // lists, keeping the stream aligned for the next header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field, including skipped ones, so each ReadFieldBegin stays paired with
        // an end call.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields strictly in ID order from 1 to 12, reusing one TField whose Name, Type and ID
    /// are all overwritten before each WriteFieldBegin. Example: Id = 5 and Title = "x" assigned
    /// give field 1 as I32, field 5 as String, then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SkipHintResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.time) {
        field.Name = "time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time);
        oprot.WriteFieldEnd();
      }
      // From here through ID 8, a string needs both its flag and a non-null value.
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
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
      if (ButtonName != null && __isset.buttonName) {
        field.Name = "buttonName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ButtonName);
        oprot.WriteFieldEnd();
      }
      if (General_name != null && __isset.general_name) {
        field.Name = "general_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_name);
        oprot.WriteFieldEnd();
      }
      // The last four integers follow the strings; their IDs 9 to 12 must match cases 9 to 12 in
      // Read.
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.inside_icon) {
        field.Name = "inside_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Inside_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.outside_icon) {
        field.Name = "outside_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Outside_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.ui_id) {
        field.Name = "ui_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ui_id);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is required; without it, Read on the other side would keep reading headers
      // past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values print in ID order without consulting the flags, so a new object shows 0 for every
    /// integer and nothing after each string label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SkipHintResponse(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Time: ");
      __sb.Append(Time);
      __sb.Append(",Title: ");
      __sb.Append(Title);
      __sb.Append(",Content: ");
      __sb.Append(Content);
      __sb.Append(",ButtonName: ");
      __sb.Append(ButtonName);
      __sb.Append(",General_name: ");
      __sb.Append(General_name);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Inside_icon: ");
      __sb.Append(Inside_icon);
      __sb.Append(",Outside_icon: ");
      __sb.Append(Outside_icon);
      __sb.Append(",Ui_id: ");
      __sb.Append(Ui_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
