/*
 * Transports two integer settings over a Thrift protocol: BatchWashMinVip as field 1 and
 * LockTroughGoodNum as field 2. Setters mark each value present, and Write sends only marked
 * values. Read assigns and marks only the fields it finds with I32 type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipmentWashBaseDataResponse : Thrift.Protocol.TBase
  {
    private int _batchWashMinVip;
    private int _lockTroughGoodNum;

    public int BatchWashMinVip
    {
      get
      {
        return _batchWashMinVip;
      }
      set
      {
        __isset.batchWashMinVip = true;
        this._batchWashMinVip = value;
      }
    }

    public int LockTroughGoodNum
    {
      get
      {
        return _lockTroughGoodNum;
      }
      set
      {
        __isset.lockTroughGoodNum = true;
        this._lockTroughGoodNum = value;
      }
    }


    /// <summary>
    /// An int defaults to 0, so these flags are the only way to tell an explicit 0 from a value
    /// that was never set. Write sends an explicit 0 but leaves out an unset value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool batchWashMinVip;
      public bool lockTroughGoodNum;
    }

    public EquipmentWashBaseDataResponse() {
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
              BatchWashMinVip = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Fields are matched by ID and wire type alone. Field 2 must arrive as I32 to be
            // stored; otherwise it is skipped and LockTroughGoodNum keeps its old value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              LockTroughGoodNum = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentWashBaseDataResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.batchWashMinVip) {
        field.Name = "batchWashMinVip";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BatchWashMinVip);
        oprot.WriteFieldEnd();
      }
      // Example: with BatchWashMinVip = 0 set and the other field untouched, Write emits field 1
      // as I32 0 and leaves field 2 out.
      if (__isset.lockTroughGoodNum) {
        field.Name = "lockTroughGoodNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LockTroughGoodNum);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipmentWashBaseDataResponse(");
      __sb.Append("BatchWashMinVip: ");
      // Both values print even when unset, showing their stored number, which is 0 for a fresh
      // instance.
      __sb.Append(BatchWashMinVip);
      __sb.Append(",LockTroughGoodNum: ");
      __sb.Append(LockTroughGoodNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
