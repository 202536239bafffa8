/*
 * Encodes an instance id (i32, ID 1) and a type byte (ID 2) for a Thrift protocol. The two setters
 * raise presence flags that Write checks. Read restores values and flags from whichever fields
 * arrive.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipmentSynthesizeRequest : Thrift.Protocol.TBase
  {
    private int _instanceId;
    private byte _type;

    public int InstanceId
    {
      get
      {
        return _instanceId;
      }
      set
      {
        __isset.instanceId = true;
        this._instanceId = value;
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
    /// These presence flags are public. Clearing one by hand drops that field from the next Write
    /// while its stored value stays in place.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool instanceId;
      public bool type;
    }

    public EquipmentSynthesizeRequest() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // The value is accepted only when the wire type is Byte. An I32 sent with ID 2 is
              // skipped rather than narrowed to a byte.
              Type = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentSynthesizeRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      // Example: after setting only Type = 3, Write sends field 2 as Byte 3 and then stops, and a
      // reader of that stream leaves InstanceId unflagged.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipmentSynthesizeRequest(");
      __sb.Append("InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
