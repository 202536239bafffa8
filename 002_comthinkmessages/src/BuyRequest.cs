/*
 * Holds two optional numbers, BuyType as a byte in field 1 and Number as a 32-bit integer in field
 * 2, and writes or reads them as Thrift fields. Each setter raises its own __isset flag, and that
 * flag is all Write checks. A field is therefore sent once it has been assigned, even with a zero
 * value.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BuyRequest : Thrift.Protocol.TBase
  {
    private byte _buyType;
    private int _number;

    public byte BuyType
    {
      get
      {
        return _buyType;
      }
      set
      {
        __isset.buyType = true;
        this._buyType = value;
      }
    }

    public int Number
    {
      get
      {
        return _number;
      }
      set
      {
        // Assigning 0 still counts as set. With Number = 0 and BuyType never assigned, Write emits
        // only field 2 carrying 0, and the reader ends with BuyType 0 and __isset.buyType false.
        __isset.number = true;
        this._number = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool buyType;
      public bool number;
    }

    public BuyRequest() {
    }

    /// <summary>
    /// Input order does not matter because each field is matched by ID. A repeated ID overwrites
    /// the earlier value, and an ID other than 1 or 2 is skipped whole.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              BuyType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A field 2 that arrives with another type, such as String, is skipped, so Number and
            // its flag keep whatever they held before.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.buyType) {
        field.Name = "buyType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(BuyType);
        oprot.WriteFieldEnd();
      }
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyRequest(");
      __sb.Append("BuyType: ");
      __sb.Append(BuyType);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
