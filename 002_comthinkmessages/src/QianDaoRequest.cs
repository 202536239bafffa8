/*
 * Encodes a request with two byte fields to and from a Thrift protocol: Type as field 1 and Number
 * as field 2. Setters raise Isset flags that Write consults, so only assigned fields are sent.
 * Read assigns through the same setters, so decoded fields stay flagged and are written back if
 * the object is sent on.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QianDaoRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private byte _number;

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

    public byte Number
    {
      get
      {
        return _number;
      }
      set
      {
        // Number = 0 still raises the flag and is written as field 2 with value 0. An instance
        // whose Number was never assigned leaves field 2 out, and the reader then keeps Number at
        // 0 with its flag false.
        __isset.number = true;
        this._number = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool number;
    }

    public QianDaoRequest() {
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
          // A field 1 or 2 sent with any type other than Byte is skipped. The property and its
          // flag stay as they were.
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Number = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every handled or skipped field, so the next ReadFieldBegin starts at a field
        // header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QianDaoRequest");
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
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Number);
        oprot.WriteFieldEnd();
      }
      // Written even when neither flag is set, so an empty request still forms a valid struct that
      // Read can end on.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values regardless of the flags, so an unassigned field shows as 0 just like one
    /// explicitly set to 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QianDaoRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
