/*
 * Pairs an optional BagResponse (struct, field 1) with an instance id (i32, field 2) and converts
 * both to and from a Thrift protocol stream. Read dispatches on field ID and hands the struct to
 * BagResponse.Read. Write emits each field only when its __isset flag is set, and the struct must
 * also be non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipmentWashOpenResponse : Thrift.Protocol.TBase
  {
    private BagResponse _bagResponse;
    private int _instanceId;

    public BagResponse BagResponse
    {
      get
      {
        return _bagResponse;
      }
      set
      {
        __isset.bagResponse = true;
        this._bagResponse = value;
      }
    }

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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool bagResponse;
      public bool instanceId;
    }

    public EquipmentWashOpenResponse() {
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
            // The two fields are independent. Either can arrive alone, and a field missing from
            // the stream keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              BagResponse = new BagResponse();
              BagResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentWashOpenResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only the reference field needs the null test. The int field is guarded by its flag alone.
      if (BagResponse != null && __isset.bagResponse) {
        field.Name = "bagResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        BagResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Example: with BagResponse left unset and InstanceId = 7, Write emits only field 2 as I32
      // 7, then the stop marker.
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipmentWashOpenResponse(");
      __sb.Append("BagResponse: ");
      // The nested response is printed through its own ToString. The id prints as its stored
      // number even when it was never set.
      __sb.Append(BagResponse== null ? "<null>" : BagResponse.ToString());
      __sb.Append(",InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
