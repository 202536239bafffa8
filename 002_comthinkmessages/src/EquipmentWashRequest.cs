/*
 * Describes a wash request and serializes it through a Thrift protocol. It has three single-byte
 * fields (IDs 1, 2 and 5), an i32 instance id (ID 3) and a set of bytes, LockTrough (ID 4). Every
 * setter raises a flag in __isset. Write walks the fields in ID order and emits only flagged ones,
 * and the set must also be non-null. Read assigns each field found with the expected wire type,
 * rebuilds the set element by element, and skips everything else.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipmentWashRequest : Thrift.Protocol.TBase
  {
    private byte _batchWashLockIndex;
    private byte _buyWashStoneShopIndex;
    private int _instanceId;
    /// <summary>
    /// Held as a hash set, so repeated byte values collapse into one entry.
    /// </summary>
    private Thrift.Collections.THashSet<byte> _lockTrough;
    private byte _reqType;

    public byte BatchWashLockIndex
    {
      get
      {
        return _batchWashLockIndex;
      }
      set
      {
        __isset.batchWashLockIndex = true;
        this._batchWashLockIndex = value;
      }
    }

    public byte BuyWashStoneShopIndex
    {
      get
      {
        return _buyWashStoneShopIndex;
      }
      set
      {
        __isset.buyWashStoneShopIndex = true;
        this._buyWashStoneShopIndex = value;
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

    public Thrift.Collections.THashSet<byte> LockTrough
    {
      get
      {
        return _lockTrough;
      }
      set
      {
        __isset.lockTrough = true;
        this._lockTrough = value;
      }
    }

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        __isset.reqType = true;
        this._reqType = value;
      }
    }


    /// <summary>
    /// This is the state shared between the setters and Write. Nothing in this class clears a flag,
    /// so once a field is set it stays on the wire until a caller resets its flag.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool batchWashLockIndex;
      public bool buyWashStoneShopIndex;
      public bool instanceId;
      public bool lockTrough;
      public bool reqType;
    }

    public EquipmentWashRequest() {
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              BatchWashLockIndex = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              BuyWashStoneShopIndex = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A new set replaces any previous one. Its elements are then read as raw bytes, as
                // many as the header count says.
                LockTrough = new Thrift.Collections.THashSet<byte>();
                Thrift.Protocol.TSet _list1 = iprot.ReadSetBegin();
                // Repeated bytes in the incoming set are absorbed by Add, so LockTrough.Count can
                // end up smaller than the header count. For example, a header of 3 with values 1,
                // 1, 2 leaves a set of 2 entries.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  byte _elem3;
                  _elem3 = iprot.ReadByte();
                  LockTrough.Add(_elem3);
                }
                // ReadSetEnd closes the set before ReadFieldEnd closes the field, which is the
                // same nesting order Write uses.
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentWashRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.batchWashLockIndex) {
        field.Name = "batchWashLockIndex";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(BatchWashLockIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.buyWashStoneShopIndex) {
        field.Name = "buyWashStoneShopIndex";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(BuyWashStoneShopIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      // An empty but non-null set is still written, as a Byte set header with count 0.
      if (LockTrough != null && __isset.lockTrough) {
        field.Name = "lockTrough";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken before iterating, so the set must not change while Write
          // runs. Changing a collection during foreach throws.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.Byte, LockTrough.Count));
          foreach (byte _iter4 in LockTrough)
          {
            oprot.WriteByte(_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Example: with InstanceId = 9, LockTrough = {2} and ReqType = 1, Write emits fields 3, 4
      // and 5 in that order, and fields 1 and 2 are absent.
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipmentWashRequest(");
      __sb.Append("BatchWashLockIndex: ");
      __sb.Append(BatchWashLockIndex);
      __sb.Append(",BuyWashStoneShopIndex: ");
      __sb.Append(BuyWashStoneShopIndex);
      __sb.Append(",InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",LockTrough: ");
      // The set is appended as an object, so the text comes from the set's own ToString. A null
      // set appends nothing.
      __sb.Append(LockTrough);
      __sb.Append(",ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
