/*
 * Carries eight 32-bit integer values as a Thrift struct and tracks, for each value, whether it
 * has been set. Every property setter raises its flag in __isset, and Read fills the object
 * through those setters as fields arrive. Write emits only flagged fields in ascending ID order,
 * then ends with a field stop that Read's loop waits for. A freshly constructed object therefore
 * serializes to an empty struct, and presence survives a round trip: a field sent by Write comes
 * back flagged after Read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class CureWaterResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing values start at 0, so a 0 here cannot by itself tell an unset value from one
    /// explicitly set to 0; __isset keeps that distinction.
    /// </summary>
    private int _times;
    private int _maxTimes;
    private int _efficiency;
    private int _speedExp;
    private int _needGold;
    private int _surplusTime;
    private int _exp;
    private int _maxExp;

    /// <summary>
    /// Each setter records presence before storing the value, so assigning 0, for example Times =
    /// 0, still makes Write send field 1 with value 0.
    /// </summary>
    public int Times
    {
      get
      {
        return _times;
      }
      set
      {
        __isset.times = true;
        this._times = value;
      }
    }

    public int MaxTimes
    {
      get
      {
        return _maxTimes;
      }
      set
      {
        __isset.maxTimes = true;
        this._maxTimes = value;
      }
    }

    public int Efficiency
    {
      get
      {
        return _efficiency;
      }
      set
      {
        __isset.efficiency = true;
        this._efficiency = value;
      }
    }

    public int SpeedExp
    {
      get
      {
        return _speedExp;
      }
      set
      {
        __isset.speedExp = true;
        this._speedExp = value;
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

    public int SurplusTime
    {
      get
      {
        return _surplusTime;
      }
      set
      {
        __isset.surplusTime = true;
        this._surplusTime = value;
      }
    }

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int MaxExp
    {
      get
      {
        return _maxExp;
      }
      set
      {
        __isset.maxExp = true;
        this._maxExp = value;
      }
    }


    /// <summary>
    /// This is a public mutable field, not a property, so callers can clear a flag in place (for
    /// example __isset.exp = false) to stop Write from sending that value without changing it.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool times;
      public bool maxTimes;
      public bool efficiency;
      public bool speedExp;
      public bool needGold;
      public bool surplusTime;
      public bool exp;
      public bool maxExp;
    }

    /// <summary>
    /// Leaves every flag false, so Write on a new instance emits only the field stop.
    /// </summary>
    public CureWaterResponse() {
    }

    /// <summary>
    /// Reads fields until the stop marker, matching each one by ID and wire type. Nothing is reset
    /// first, so values and flags from an earlier use of the same object stay in place for any
    /// field the input lacks. A repeated ID overwrites the earlier value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker ends the struct and carries no usable ID, so this check must come before
        // the switch.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with a known ID but a different wire type is skipped, which leaves that
            // property and its flag as they were.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxTimes = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Efficiency = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SpeedExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SurplusTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and dropped so that the rest of the stream stays aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes each flagged value under its ID in the order 1 to 8; the field stop at the end is
    /// what lets Read leave its loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CureWaterResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and Name, Type and ID are all reassigned before each
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.times) {
        field.Name = "times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Times);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxTimes) {
        field.Name = "maxTimes";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxTimes);
        oprot.WriteFieldEnd();
      }
      if (__isset.efficiency) {
        field.Name = "efficiency";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Efficiency);
        oprot.WriteFieldEnd();
      }
      if (__isset.speedExp) {
        field.Name = "speedExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SpeedExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.needGold) {
        field.Name = "needGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.surplusTime) {
        field.Name = "surplusTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SurplusTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxExp) {
        field.Name = "maxExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxExp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so an unset value shows as 0, the same as
    /// one set to 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CureWaterResponse(");
      __sb.Append("Times: ");
      __sb.Append(Times);
      __sb.Append(",MaxTimes: ");
      __sb.Append(MaxTimes);
      __sb.Append(",Efficiency: ");
      __sb.Append(Efficiency);
      __sb.Append(",SpeedExp: ");
      __sb.Append(SpeedExp);
      __sb.Append(",NeedGold: ");
      __sb.Append(NeedGold);
      __sb.Append(",SurplusTime: ");
      __sb.Append(SurplusTime);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",MaxExp: ");
      __sb.Append(MaxExp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
