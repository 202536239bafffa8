/*
 * Carries an inherit request of four values as Thrift fields 1 to 4: two I32 ids and two one-byte
 * codes. The setters mark presence in __isset. Write emits only marked fields, in ascending ID
 * order, followed by the stop marker. Read fills fields only when both the ID and the wire type
 * match. A field with a mismatched type is skipped and keeps its previous value and flag. Unknown
 * IDs are also skipped, so a sender that adds extra fields can still be read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class InheritRequest : Thrift.Protocol.TBase
  {
    private int _be_general_id;
    private int _general_id;
    private byte _inherit_type;
    private byte _type;

    public int Be_general_id
    {
      get
      {
        return _be_general_id;
      }
      set
      {
        __isset.be_general_id = true;
        this._be_general_id = value;
      }
    }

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

    public byte Inherit_type
    {
      get
      {
        return _inherit_type;
      }
      set
      {
        __isset.inherit_type = true;
        this._inherit_type = value;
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


    /// <summary>
    /// These value-type flags are all false in a new instance. Because the struct is a public
    /// field, callers can clear a flag directly to drop a field from Write without changing the
    /// stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool be_general_id;
      public bool general_id;
      public bool inherit_type;
      public bool type;
    }

    public InheritRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Only the header's ID and type are used to route the field below; its name is never
        // consulted.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Be_general_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Inherit_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skip consumes the whole value of the given type, including any nested containers, so
            // the stream stays aligned for the next field header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // Read never resets fields the stream leaves out, so reading into a reused instance keeps
      // earlier values and flags for those fields.
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InheritRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so none of the three can be left out of a block.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.be_general_id) {
        field.Name = "be_general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Be_general_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.inherit_type) {
        field.Name = "inherit_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Inherit_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("InheritRequest(");
      __sb.Append("Be_general_id: ");
      __sb.Append(Be_general_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Inherit_type: ");
      __sb.Append(Inherit_type);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
