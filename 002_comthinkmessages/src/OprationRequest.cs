/*
 * Carries three values, a byte Type and two 32-bit ints Opration_id and Id, to and from a Thrift
 * protocol stream as field IDs 1, 2 and 3. Every property setter sets a matching flag in __isset,
 * and Write checks those flags, so only values that were assigned, by a caller or by Read, go on
 * the wire. Read fills properties through the same setters, so after a round trip the flags show
 * which fields the sender included.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class OprationRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _opration_id;
    private int _id;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Setting the flag is what makes Write emit this field; assigning _type directly would
        // leave it unsent.
        __isset.type = true;
        this._type = value;
      }
    }

    public int Opration_id
    {
      get
      {
        return _opration_id;
      }
      set
      {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }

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
    /// This is a public mutable struct field, so callers can clear a flag in place, e.g. __isset.id
    /// = false, to drop that field from the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool opration_id;
      public bool id;
    }

    public OprationRequest() {
    }

    /// <summary>
    /// Nothing is cleared before reading, so a reused instance keeps its earlier values and flags
    /// for any field the incoming struct omits.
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
            // A field with ID 1 but another wire type, e.g. I32, is skipped rather than read,
            // which leaves Type and its flag untouched.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a peer that sends extra fields does not break
          // decoding.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OprationRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // Read's loop exits only when it reaches this stop marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OprationRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Opration_id: ");
      __sb.Append(Opration_id);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
