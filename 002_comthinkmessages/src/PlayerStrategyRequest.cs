/*
 * Holds a byte and two integers and serializes them as a Thrift struct with field IDs 1, 2 and 3.
 * Each setter flags its assignment in __isset. Write sends only flagged fields, and Read assigns
 * values through the setters, so after a read the flags mirror what was on the wire.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerStrategyRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _strategy_id;
    private int _exchange_num;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Setting Type to 0 still counts as set, so the zero byte is sent; only a property that
        // was never assigned is omitted.
        __isset.type = true;
        this._type = value;
      }
    }

    public int Strategy_id
    {
      get
      {
        return _strategy_id;
      }
      set
      {
        __isset.strategy_id = true;
        this._strategy_id = value;
      }
    }

    public int Exchange_num
    {
      get
      {
        return _exchange_num;
      }
      set
      {
        __isset.exchange_num = true;
        this._exchange_num = value;
      }
    }


    /// <summary>
    /// Flags start false and change only through the setters or direct edits. Clearing a flag here
    /// suppresses that field in Write but leaves its value in place.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool strategy_id;
      public bool exchange_num;
    }

    public PlayerStrategyRequest() {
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
            // ID 1 is accepted only with wire type Byte. Any other type is skipped, and Type keeps
            // its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Strategy_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exchange_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognized IDs are discarded with Skip, so the loop stays aligned on the next field
          // header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerStrategyRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // No null checks are needed because all three properties are value types; each field is
      // gated only by its flag.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.strategy_id) {
        field.Name = "strategy_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Strategy_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchange_num) {
        field.Name = "exchange_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exchange_num);
        oprot.WriteFieldEnd();
      }
      // Read's loop waits for this stop marker, and Write always emits it, even when no field is
      // flagged.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerStrategyRequest(");
      __sb.Append("Type: ");
      // Unset fields print their default of 0, because ToString ignores the flags.
      __sb.Append(Type);
      __sb.Append(",Strategy_id: ");
      __sb.Append(Strategy_id);
      __sb.Append(",Exchange_num: ");
      __sb.Append(Exchange_num);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
