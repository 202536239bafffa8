/*
 * Carries a warning with five optional fields over a Thrift protocol: two integer codes, a content
 * string, an icon string and a self-closing flag. Each property setter marks its bit in __isset.
 * Write emits only the fields whose bit is set, and a string field must also be non-null. Read
 * assigns through the setters, so decoded fields get their bits set and are written again if the
 * object is sent on. Unknown IDs and fields with an unexpected wire type are skipped, so a peer
 * with a different field set does not break decoding.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WarningResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields are private, so only the setters change them, and the setters also raise the
    /// presence flags. A 0, null or false here means "not received" only when the matching flag is
    /// false.
    /// </summary>
    private int _type;
    private int _function_type;
    private string _warningContent;
    private string _icon;
    private bool _self_closing;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        // The flag is set even when the value assigned is 0, so an explicit Type = 0 is still
        // written as field 1.
        __isset.type = true;
        this._type = value;
      }
    }

    public int Function_type
    {
      get
      {
        return _function_type;
      }
      set
      {
        __isset.function_type = true;
        this._function_type = value;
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

    public bool Self_closing
    {
      get
      {
        return _self_closing;
      }
      set
      {
        __isset.self_closing = true;
        this._self_closing = value;
      }
    }


    /// <summary>
    /// Holds the presence flags. They are public and mutable, so clearing one drops that field from
    /// Write while its value stays readable. Read never clears them, so a reused instance keeps the
    /// flags and values from an earlier message for fields missing from the new one.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool function_type;
      public bool warningContent;
      public bool icon;
      public bool self_closing;
    }

    public WarningResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads one field per pass until the Stop marker. Fields may arrive in any order, and a
      // repeated ID overwrites the earlier value.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Field 1 is accepted only as I32. If it arrives as a string, it is skipped and Type
            // and its flag keep their previous state.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Function_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              WarningContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Icon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Self_closing = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 5 are consumed whole by Skip, so the next ReadFieldBegin starts at a field
          // boundary.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WarningResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block sets the name, type and ID before
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.function_type) {
        field.Name = "function_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Function_type);
        oprot.WriteFieldEnd();
      }
      // Assigning null through the setter still sets the flag, so the null check is needed. A null
      // content string is omitted, and a reader then sees the field as absent.
      if (WarningContent != null && __isset.warningContent) {
        field.Name = "warningContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(WarningContent);
        oprot.WriteFieldEnd();
      }
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      // A bool has no null state, so the flag alone decides: an explicitly set false is written,
      // and an unset one is left out.
      if (__isset.self_closing) {
        field.Name = "self_closing";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Self_closing);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct; Read's loop relies on it to stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whether or not it is flagged, so unset integers show as 0 and a null
    /// string appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WarningResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Function_type: ");
      __sb.Append(Function_type);
      __sb.Append(",WarningContent: ");
      __sb.Append(WarningContent);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Self_closing: ");
      __sb.Append(Self_closing);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
