/*
 * Carries eight int values under field ids 1 to 8 and moves them to and from a Thrift protocol
 * stream. PlayerResponse embeds one as its field 36: when that field arrives it creates an
 * instance and calls Read on it, and when encoding it calls Write on it. Assigning a property
 * raises its __isset flag, and only flagged values are written, so a partial update can send just
 * the numbers that changed.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerResourcesResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields default to 0; without the matching flag, a 0 here means never assigned rather
    /// than a transmitted zero.
    /// </summary>
    private int _exploit;
    private int _forces;
    private int _maxForces;
    private int _food;
    private int _maxFood;
    private int _prestige;
    private int _loyalty;
    private int _officerId;

    public int Exploit
    {
      get
      {
        return _exploit;
      }
      set
      {
        // Every setter follows this pattern of flag first, then store; the flag is never lowered
        // through a property.
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public int Forces
    {
      get
      {
        return _forces;
      }
      set
      {
        __isset.forces = true;
        this._forces = value;
      }
    }

    public int MaxForces
    {
      get
      {
        return _maxForces;
      }
      set
      {
        __isset.maxForces = true;
        this._maxForces = value;
      }
    }

    public int Food
    {
      get
      {
        return _food;
      }
      set
      {
        __isset.food = true;
        this._food = value;
      }
    }

    public int MaxFood
    {
      get
      {
        return _maxFood;
      }
      set
      {
        __isset.maxFood = true;
        this._maxFood = value;
      }
    }

    public int Prestige
    {
      get
      {
        return _prestige;
      }
      set
      {
        __isset.prestige = true;
        this._prestige = value;
      }
    }

    public int Loyalty
    {
      get
      {
        return _loyalty;
      }
      set
      {
        __isset.loyalty = true;
        this._loyalty = value;
      }
    }

    public int OfficerId
    {
      get
      {
        return _officerId;
      }
      set
      {
        __isset.officerId = true;
        this._officerId = value;
      }
    }


    /// <summary>
    /// A public struct field, so a caller can set or clear flags directly and change what Write
    /// sends without touching the values.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool exploit;
      public bool forces;
      public bool maxForces;
      public bool food;
      public bool maxFood;
      public bool prestige;
      public bool loyalty;
      public bool officerId;
    }

    public PlayerResourcesResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read never clears flags, so reading into a reused instance merges the new fields over the
      // old ones.
      iprot.ReadStructBegin();
      // Reads field headers until Stop; ids need not be contiguous or ordered, since each one is
      // dispatched on its own.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // All eight cases accept only the I32 wire type; a value of any other type for a known
            // id is skipped and its flag stays as it was.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Forces and MaxForces are stored independently; nothing here checks that one stays
              // at or below the other.
              Forces = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxForces = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Food = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxFood = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Loyalty = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OfficerId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped with their full payload so the stream stays aligned for the
          // next header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerResourcesResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Blocks run in id order 1 to 8, and each emits only if flagged. For example, with only Food
      // = 120 and MaxFood = 500 assigned, the output is field 4 = 120, field 5 = 500, then the
      // stop marker.
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.forces) {
        field.Name = "forces";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Forces);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxForces) {
        field.Name = "maxForces";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxForces);
        oprot.WriteFieldEnd();
      }
      if (__isset.food) {
        field.Name = "food";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Food);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxFood) {
        field.Name = "maxFood";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxFood);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.loyalty) {
        field.Name = "loyalty";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Loyalty);
        oprot.WriteFieldEnd();
      }
      // A new field needs both a block here and a case in Read with the same id and wire type, or
      // the two sides disagree and the reader skips it.
      if (__isset.officerId) {
        field.Name = "officerId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OfficerId);
        oprot.WriteFieldEnd();
      }
      // Ends the field list; PlayerResponse.Read relies on it to finish this nested struct before
      // reading its own next field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all eight values in declaration order with no regard to flags, so unset values print
    /// as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerResourcesResponse(");
      __sb.Append("Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Forces: ");
      __sb.Append(Forces);
      __sb.Append(",MaxForces: ");
      __sb.Append(MaxForces);
      __sb.Append(",Food: ");
      __sb.Append(Food);
      __sb.Append(",MaxFood: ");
      __sb.Append(MaxFood);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Loyalty: ");
      __sb.Append(Loyalty);
      __sb.Append(",OfficerId: ");
      __sb.Append(OfficerId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
