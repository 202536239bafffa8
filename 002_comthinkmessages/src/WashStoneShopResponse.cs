/*
 * Holds three integer prices and an optional nested StoreResponse, serialised over a Thrift
 * protocol. Setters record presence in __isset. Write emits each price only when it is flagged,
 * and emits the nested struct only when it is flagged and non-null, passing its body to
 * StoreResponse.Write. Read accepts fields in any order. For field 4 it builds a new StoreResponse
 * and lets that object's own Read consume the nested struct up to its Stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WashStoneShopResponse : Thrift.Protocol.TBase
  {
    private int _priceBy1;
    private int _priceBy10;
    private int _priceBy100;
    /// <summary>
    /// Held by reference: the getter returns the same instance, so changes made through it show up
    /// in the next Write.
    /// </summary>
    private StoreResponse _storeResponse;

    public int PriceBy1
    {
      get
      {
        return _priceBy1;
      }
      set
      {
        __isset.priceBy1 = true;
        this._priceBy1 = value;
      }
    }

    public int PriceBy10
    {
      get
      {
        return _priceBy10;
      }
      set
      {
        __isset.priceBy10 = true;
        this._priceBy10 = value;
      }
    }

    public int PriceBy100
    {
      get
      {
        return _priceBy100;
      }
      set
      {
        __isset.priceBy100 = true;
        this._priceBy100 = value;
      }
    }

    public StoreResponse StoreResponse
    {
      get
      {
        return _storeResponse;
      }
      set
      {
        __isset.storeResponse = true;
        this._storeResponse = value;
      }
    }


    /// <summary>
    /// Read never resets these flags. A reused instance therefore keeps prices or a store from an
    /// earlier message when the new one leaves those fields out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool priceBy1;
      public bool priceBy10;
      public bool priceBy100;
      public bool storeResponse;
    }

    public WashStoneShopResponse() {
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
              // Each price is taken only when its wire type is I32. For example, field 2 sent as a
              // string is skipped and PriceBy10 keeps its old value.
              PriceBy1 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PriceBy10 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PriceBy100 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // A fresh object is created on each occurrence, so a repeated field 4 replaces the
            // earlier nested struct instead of merging into it.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              StoreResponse = new StoreResponse();
              // The nested Read must consume everything up to the nested Stop marker, or the
              // following ReadFieldEnd and ReadFieldBegin would be misaligned.
              StoreResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 4 are skipped whole, including any nested data, so the outer loop
          // continues at the next field.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WashStoneShopResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.priceBy1) {
        field.Name = "priceBy1";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PriceBy1);
        oprot.WriteFieldEnd();
      }
      if (__isset.priceBy10) {
        field.Name = "priceBy10";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PriceBy10);
        oprot.WriteFieldEnd();
      }
      if (__isset.priceBy100) {
        field.Name = "priceBy100";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PriceBy100);
        oprot.WriteFieldEnd();
      }
      // A null StoreResponse assigned through the setter still has its flag set, hence the null
      // check; in that case field 4 is omitted.
      if (StoreResponse != null && __isset.storeResponse) {
        field.Name = "storeResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        StoreResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WashStoneShopResponse(");
      __sb.Append("PriceBy1: ");
      __sb.Append(PriceBy1);
      __sb.Append(",PriceBy10: ");
      __sb.Append(PriceBy10);
      __sb.Append(",PriceBy100: ");
      __sb.Append(PriceBy100);
      __sb.Append(",StoreResponse: ");
      // A null nested struct prints as <null>; otherwise its own ToString is embedded, for example
      // "StoreResponse: <null>)" when no store was set.
      __sb.Append(StoreResponse== null ? "<null>" : StoreResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
