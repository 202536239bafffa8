/*
 * Serializes a response to and from a Thrift protocol under field IDs 1 to 5: a list of 32-bit
 * integers, a 32-bit value, an 8-bit value, a 16-bit value and a 32-bit id. Property setters raise
 * __isset flags, and Write checks them before sending each field. Read assigns through those
 * setters, so a decoded object writes back the same fields it received. The list also carries an
 * element type: Write declares its elements as I32, and Read reads that many I32 values.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class HarmTargetResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<int> _bufferList;
    private int _damageHp;
    private byte _damageType;
    private short _targetDander;
    private int _targetObjectID;

    public System.Collections.Generic.List<int> BufferList
    {
      get
      {
        return _bufferList;
      }
      set
      {
        __isset.bufferList = true;
        this._bufferList = value;
      }
    }

    public int DamageHp
    {
      get
      {
        return _damageHp;
      }
      set
      {
        __isset.damageHp = true;
        this._damageHp = value;
      }
    }

    public byte DamageType
    {
      get
      {
        return _damageType;
      }
      set
      {
        __isset.damageType = true;
        this._damageType = value;
      }
    }

    public short TargetDander
    {
      get
      {
        return _targetDander;
      }
      set
      {
        __isset.targetDander = true;
        this._targetDander = value;
      }
    }

    public int TargetObjectID
    {
      get
      {
        return _targetObjectID;
      }
      set
      {
        __isset.targetObjectID = true;
        this._targetObjectID = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool bufferList;
      public bool damageHp;
      public bool damageType;
      public bool targetDander;
      public bool targetObjectID;
    }

    public HarmTargetResponse() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // BufferList is replaced with a new empty list before the count is read, so a list
                // field with zero elements still yields a non-null, flagged, empty list.
                BufferList = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count from the list header drives the loop. For a header with count 3
                // followed by 4, 9 and 2, BufferList ends as [4, 9, 2].
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  BufferList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DamageHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              DamageType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // TargetDander must arrive as I16; the same number sent as I32 is skipped, and the
            // property stays unset.
            if (field.Type == Thrift.Protocol.TType.I16) {
              TargetDander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetObjectID = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HarmTargetResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list is left out even when its flag is set; an empty list is written as a header
      // with count 0 and no elements.
      if (BufferList != null && __isset.bufferList) {
        field.Name = "bufferList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header carries both the count and the element type, and the reader relies on both.
          // Each element written below must therefore be exactly one I32.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, BufferList.Count));
          foreach (int _iter4 in BufferList)
          {
            oprot.WriteI32(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.damageHp) {
        field.Name = "damageHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DamageHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.damageType) {
        field.Name = "damageType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(DamageType);
        oprot.WriteFieldEnd();
      }
      // Each numeric field goes out with the width it is read back with: I16 here, Byte for
      // DamageType and I32 for the rest.
      if (__isset.targetDander) {
        field.Name = "targetDander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(TargetDander);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetObjectID) {
        field.Name = "targetObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetObjectID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// BufferList is appended as an object, which yields the List type name rather than the
    /// integers. The other fields print their values whether or not they are flagged.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("HarmTargetResponse(");
      __sb.Append("BufferList: ");
      __sb.Append(BufferList);
      __sb.Append(",DamageHp: ");
      __sb.Append(DamageHp);
      __sb.Append(",DamageType: ");
      __sb.Append(DamageType);
      __sb.Append(",TargetDander: ");
      __sb.Append(TargetDander);
      __sb.Append(",TargetObjectID: ");
      __sb.Append(TargetObjectID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
