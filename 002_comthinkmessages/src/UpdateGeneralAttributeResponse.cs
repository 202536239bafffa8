/*
 * Describes one attribute change for an entity identified by an integer id: a byte attribute id,
 * with int, string and long forms of its value. Setters flag each field in __isset, and Read fills
 * fields 1 to 5 through those setters as they arrive. Write sends only flagged fields, and the
 * string must also be non-null. Instances are read and written one by one as elements of
 * UpdateGeneralAttributeListResponse's list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UpdateGeneralAttributeResponse : Thrift.Protocol.TBase
  {
    private int _general_id;
    private byte _attribute_id;
    private int _attribute_value;
    private string _attribute_str;
    private long _attribute_value_long;

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public byte Attribute_id
    {
      get
      {
        return _attribute_id;
      }
      set
      {
        __isset.attribute_id = true;
        this._attribute_id = value;
      }
    }

    public int Attribute_value
    {
      get
      {
        return _attribute_value;
      }
      set
      {
        __isset.attribute_value = true;
        this._attribute_value = value;
      }
    }

    public string Attribute_str
    {
      get
      {
        return _attribute_str;
      }
      set
      {
        __isset.attribute_str = true;
        this._attribute_str = value;
      }
    }

    public long Attribute_value_long
    {
      get
      {
        return _attribute_value_long;
      }
      set
      {
        __isset.attribute_value_long = true;
        this._attribute_value_long = value;
      }
    }


    /// <summary>
    /// Write consults these presence flags. For example, setting Attribute_value to 0 sends it,
    /// while never setting it leaves it out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool attribute_id;
      public bool attribute_value;
      public bool attribute_str;
      public bool attribute_value_long;
    }

    public UpdateGeneralAttributeResponse() {
    }

    /// <summary>
    /// Reads until a Stop field. Because this runs inside a list read, it must consume exactly its
    /// own fields, and the Stop check and the Skip calls keep that true for unknown or mistyped
    /// fields.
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Attribute_id = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attribute_value = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Attribute_str = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 5 must arrive as I64. An I32 sent here is skipped rather than widened, leaving
          // Attribute_value_long unset.
          case 5:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Attribute_value_long = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so the reader stays aligned with the next field or list
          // element.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UpdateGeneralAttributeResponse");
      oprot.WriteStructBegin(struc);
      // This one TField is refilled with Name, Type and ID before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.attribute_id) {
        field.Name = "attribute_id";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Attribute_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.attribute_value) {
        field.Name = "attribute_value";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attribute_value);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed, because the setter flags even a null string and a null value is
      // simply not written.
      if (Attribute_str != null && __isset.attribute_str) {
        field.Name = "attribute_str";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Attribute_str);
        oprot.WriteFieldEnd();
      }
      if (__isset.attribute_value_long) {
        field.Name = "attribute_value_long";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Attribute_value_long);
        oprot.WriteFieldEnd();
      }
      // The Stop field closes this element, so a list reader knows where the next element begins.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows every value, flagged or not, and a null Attribute_str adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UpdateGeneralAttributeResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Attribute_id: ");
      __sb.Append(Attribute_id);
      __sb.Append(",Attribute_value: ");
      __sb.Append(Attribute_value);
      __sb.Append(",Attribute_str: ");
      __sb.Append(Attribute_str);
      __sb.Append(",Attribute_value_long: ");
      __sb.Append(Attribute_value_long);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
