/*
 * Holds eight fields and moves them to and from a Thrift protocol under field IDs 1 to 8: a nested
 * CDTimeResponse struct, six 32-bit integers and a string. Every property setter raises the
 * matching __isset flag, and Write emits a field only when its flag is up; the struct and string
 * fields must also be non-null. Read takes fields in whatever order they arrive until the Stop
 * marker and dispatches on ID and wire type. It skips unknown IDs or mismatched types, so a stream
 * with extra or retyped fields is still read to its end. ToString prints every value whatever its
 * flag.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class CollectResponse : Thrift.Protocol.TBase
  {
    private CDTimeResponse _cdTimeResponse;
    private int _type;
    private int _imposeNum;
    private int _maxImposeNum;
    private int _money;
    private int _popularSupport;
    private int _needGold;
    private string _desc;

    /// <summary>
    /// Setting this to null still raises the flag, but the null check in Write keeps the field out
    /// of the stream.
    /// </summary>
    public CDTimeResponse CdTimeResponse
    {
      get
      {
        return _cdTimeResponse;
      }
      set
      {
        __isset.cdTimeResponse = true;
        this._cdTimeResponse = value;
      }
    }

    public int Type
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

    public int ImposeNum
    {
      get
      {
        return _imposeNum;
      }
      set
      {
        __isset.imposeNum = true;
        this._imposeNum = value;
      }
    }

    public int MaxImposeNum
    {
      get
      {
        return _maxImposeNum;
      }
      set
      {
        __isset.maxImposeNum = true;
        this._maxImposeNum = value;
      }
    }

    public int Money
    {
      get
      {
        return _money;
      }
      set
      {
        __isset.money = true;
        this._money = value;
      }
    }

    public int PopularSupport
    {
      get
      {
        return _popularSupport;
      }
      set
      {
        __isset.popularSupport = true;
        this._popularSupport = value;
      }
    }

    public int NeedGold
    {
      get
      {
        return _needGold;
      }
      set
      {
        __isset.needGold = true;
        this._needGold = value;
      }
    }

    public string Desc
    {
      get
      {
        return _desc;
      }
      set
      {
        __isset.desc = true;
        this._desc = value;
      }
    }


    /// <summary>
    /// These are public presence flags, so callers can tell an unsent zero from an explicit one;
    /// for example, Money stays 0 with __isset.money false when field 5 never arrived.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool cdTimeResponse;
      public bool type;
      public bool imposeNum;
      public bool maxImposeNum;
      public bool money;
      public bool popularSupport;
      public bool needGold;
      public bool desc;
    }

    public CollectResponse() {
    }

    /// <summary>
    /// Read does not reset the instance first, so fields absent from the stream keep any earlier
    /// values and flags, and a repeated field ID overwrites the earlier value.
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Each occurrence of field 1 gets a fresh CDTimeResponse, which replaces any earlier
              // object instead of merging into it, and that object's own Read consumes the nested
              // struct.
              CdTimeResponse = new CDTimeResponse();
              CdTimeResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              // A wire type that differs from the expected one is skipped whole, leaving the
              // property and its flag as they were; for example, field 2 sent as a string is
              // discarded and Type keeps its prior value.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ImposeNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxImposeNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PopularSupport = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by their wire type, so the reader stays lined up on the next
            // field header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CollectResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field, and each block overwrites Name, Type and ID
      // before WriteFieldBegin, so those three assignments must stay together.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both conditions are needed: a flagged null would reach CdTimeResponse.Write on null, and
      // an unflagged object is treated as absent.
      if (CdTimeResponse != null && __isset.cdTimeResponse) {
        field.Name = "cdTimeResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        CdTimeResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Integer fields depend on the flag alone, so an explicitly assigned 0 is written while a
      // field that was never set is left out.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.imposeNum) {
        field.Name = "imposeNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ImposeNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxImposeNum) {
        field.Name = "maxImposeNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxImposeNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularSupport) {
        field.Name = "popularSupport";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PopularSupport);
        oprot.WriteFieldEnd();
      }
      if (__isset.needGold) {
        field.Name = "needGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedGold);
        oprot.WriteFieldEnd();
      }
      if (Desc != null && __isset.desc) {
        field.Name = "desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's field loop, so it is written even when no field
      // was emitted.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whatever its flag, so unset integers show as 0; a null CdTimeResponse
    /// shows as &lt;null&gt;, while a null Desc appends nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CollectResponse(");
      __sb.Append("CdTimeResponse: ");
      __sb.Append(CdTimeResponse== null ? "<null>" : CdTimeResponse.ToString());
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",ImposeNum: ");
      __sb.Append(ImposeNum);
      __sb.Append(",MaxImposeNum: ");
      __sb.Append(MaxImposeNum);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",PopularSupport: ");
      __sb.Append(PopularSupport);
      __sb.Append(",NeedGold: ");
      __sb.Append(NeedGold);
      __sb.Append(",Desc: ");
      __sb.Append(Desc);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
