/*
 * Carries five values, Applanet, Market, MaxTradeVolume, Multiple and TradeVolume, across a Thrift
 * protocol under IDs 1 to 5. Market travels as a single byte and the others as 32-bit ints. Each
 * setter flags its value in __isset. Read routes fields by ID through those setters, and Write
 * emits only flagged ones in ID order, so a reader can tell a value that was never sent from one
 * sent as 0.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FoodResponse : Thrift.Protocol.TBase
  {
    private int _applanet;
    /// <summary>
    /// Stored as a C# byte, so it holds 0 to 255.
    /// </summary>
    private byte _market;
    private int _maxTradeVolume;
    private int _multiple;
    private int _tradeVolume;

    public int Applanet
    {
      get
      {
        return _applanet;
      }
      set
      {
        __isset.applanet = true;
        this._applanet = value;
      }
    }

    public byte Market
    {
      get
      {
        return _market;
      }
      set
      {
        __isset.market = true;
        this._market = value;
      }
    }

    public int MaxTradeVolume
    {
      get
      {
        return _maxTradeVolume;
      }
      set
      {
        // No check ties MaxTradeVolume to TradeVolume; either can be set, flagged and sent alone.
        __isset.maxTradeVolume = true;
        this._maxTradeVolume = value;
      }
    }

    public int Multiple
    {
      get
      {
        return _multiple;
      }
      set
      {
        __isset.multiple = true;
        this._multiple = value;
      }
    }

    public int TradeVolume
    {
      get
      {
        return _tradeVolume;
      }
      set
      {
        __isset.tradeVolume = true;
        this._tradeVolume = value;
      }
    }


    /// <summary>
    /// Public, so callers can clear a flag to keep a field out of Write after it has been assigned.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool applanet;
      public bool market;
      public bool maxTradeVolume;
      public bool multiple;
      public bool tradeVolume;
    }

    public FoodResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads field headers until Stop; each known ID is stored only when its wire type matches,
      // e.g. ID 2 must be Byte and IDs 1, 3, 4 and 5 must be I32.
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
              Applanet = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A Market sent as I32 is skipped, not narrowed to a byte.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Market = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxTradeVolume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Multiple = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TradeVolume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs keeps the protocol positioned on the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FoodResponse");
      oprot.WriteStructBegin(struc);
      // The same TField is refilled for each field, so each block must set Name, Type and ID
      // before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.applanet) {
        field.Name = "applanet";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Applanet);
        oprot.WriteFieldEnd();
      }
      // Flags alone decide what is written; with only Market and Multiple assigned, the output
      // holds fields 2 and 4 followed by Stop.
      if (__isset.market) {
        field.Name = "market";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Market);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxTradeVolume) {
        field.Name = "maxTradeVolume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxTradeVolume);
        oprot.WriteFieldEnd();
      }
      if (__isset.multiple) {
        field.Name = "multiple";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Multiple);
        oprot.WriteFieldEnd();
      }
      if (__isset.tradeVolume) {
        field.Name = "tradeVolume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TradeVolume);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's loop; without it the reader would take whatever
      // follows as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all five values in declaration order regardless of flags.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FoodResponse(");
      __sb.Append("Applanet: ");
      __sb.Append(Applanet);
      __sb.Append(",Market: ");
      __sb.Append(Market);
      __sb.Append(",MaxTradeVolume: ");
      __sb.Append(MaxTradeVolume);
      __sb.Append(",Multiple: ");
      __sb.Append(Multiple);
      __sb.Append(",TradeVolume: ");
      __sb.Append(TradeVolume);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
