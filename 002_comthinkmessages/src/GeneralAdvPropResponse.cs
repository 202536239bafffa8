/*
 * Carries a set of fourteen 32-bit stats for a general over the Thrift protocol: attack and
 * defense values, HP and several rates. Each setter raises the matching __isset flag, so a sender
 * transmits only the stats it assigned and leaves the rest out. Read maps field IDs 1 to 14 onto
 * the properties, skipping wrong types and unknown IDs. Write emits the flagged stats in the same
 * ID order, followed by a stop marker. No value is scaled, clamped or validated on either side.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralAdvPropResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Like every stat here, this is a raw int with no unit or range applied by this class; a value
    /// of 1500 is stored and sent as 1500.
    /// </summary>
    private int _criticalHitRate;
    private int _destroyRate;
    private int _eviteRate;
    private int _hitRate;
    private int _initiative;
    private int _magicAttack;
    private int _magicDefense;
    /// <summary>
    /// This is field 8 here. It shares its name with GVGObjectResponse.MaxHp, but that separate
    /// type carries it as field 5.
    /// </summary>
    private int _maxHp;
    private int _physicsAttack;
    private int _physicsDefense;
    private int _skillAttack;
    private int _skillDefense;
    private int _tenacityRate;
    private int _turnBackRate;

    public int CriticalHitRate
    {
      get
      {
        return _criticalHitRate;
      }
      set
      {
        // Every setter follows this pattern: assigning any value, even 0, marks the stat as
        // present for Write.
        __isset.criticalHitRate = true;
        this._criticalHitRate = value;
      }
    }

    public int DestroyRate
    {
      get
      {
        return _destroyRate;
      }
      set
      {
        __isset.destroyRate = true;
        this._destroyRate = value;
      }
    }

    public int EviteRate
    {
      get
      {
        return _eviteRate;
      }
      set
      {
        __isset.eviteRate = true;
        this._eviteRate = value;
      }
    }

    public int HitRate
    {
      get
      {
        return _hitRate;
      }
      set
      {
        __isset.hitRate = true;
        this._hitRate = value;
      }
    }

    public int Initiative
    {
      get
      {
        return _initiative;
      }
      set
      {
        __isset.initiative = true;
        this._initiative = value;
      }
    }

    public int MagicAttack
    {
      get
      {
        return _magicAttack;
      }
      set
      {
        __isset.magicAttack = true;
        this._magicAttack = value;
      }
    }

    public int MagicDefense
    {
      get
      {
        return _magicDefense;
      }
      set
      {
        __isset.magicDefense = true;
        this._magicDefense = value;
      }
    }

    public int MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    public int PhysicsAttack
    {
      get
      {
        return _physicsAttack;
      }
      set
      {
        __isset.physicsAttack = true;
        this._physicsAttack = value;
      }
    }

    public int PhysicsDefense
    {
      get
      {
        return _physicsDefense;
      }
      set
      {
        __isset.physicsDefense = true;
        this._physicsDefense = value;
      }
    }

    public int SkillAttack
    {
      get
      {
        return _skillAttack;
      }
      set
      {
        __isset.skillAttack = true;
        this._skillAttack = value;
      }
    }

    public int SkillDefense
    {
      get
      {
        return _skillDefense;
      }
      set
      {
        __isset.skillDefense = true;
        this._skillDefense = value;
      }
    }

    public int TenacityRate
    {
      get
      {
        return _tenacityRate;
      }
      set
      {
        __isset.tenacityRate = true;
        this._tenacityRate = value;
      }
    }

    public int TurnBackRate
    {
      get
      {
        return _turnBackRate;
      }
      set
      {
        __isset.turnBackRate = true;
        this._turnBackRate = value;
      }
    }


    /// <summary>
    /// Public flag set: clearing __isset.maxHp, for example, keeps MaxHp's value but drops field 8
    /// from the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool criticalHitRate;
      public bool destroyRate;
      public bool eviteRate;
      public bool hitRate;
      public bool initiative;
      public bool magicAttack;
      public bool magicDefense;
      public bool maxHp;
      public bool physicsAttack;
      public bool physicsDefense;
      public bool skillAttack;
      public bool skillDefense;
      public bool tenacityRate;
      public bool turnBackRate;
    }

    public GeneralAdvPropResponse() {
    }

    /// <summary>
    /// Reads field by field until Stop. Fields that never arrive keep their prior value and flag,
    /// so a partial message leaves the unmentioned stats at 0 on a new instance.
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
        // IDs map one-to-one onto properties and must match the IDs used in Write and by the peer;
        // a renumbered case would put values into the wrong stat.
        switch (field.ID)
        {
          case 1:
            // A field 1 whose wire type is not I32 is skipped whole rather than misread as an int,
            // and CriticalHitRate keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              CriticalHitRate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DestroyRate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              EviteRate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              HitRate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Initiative = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MagicAttack = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MagicDefense = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PhysicsAttack = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PhysicsDefense = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SkillAttack = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SkillDefense = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TenacityRate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TurnBackRate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 14 are skipped, so a sender with extra stats can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes up to 14 fields. With only PhysicsAttack and MaxHp set, the output is field 8, then
    /// field 9, then the stop marker, always in ID order regardless of assignment order.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralAdvPropResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused; each block overwrites Name, Type and ID before WriteFieldBegin,
      // so nothing carries over from the previous stat.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.criticalHitRate) {
        field.Name = "criticalHitRate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CriticalHitRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.destroyRate) {
        field.Name = "destroyRate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DestroyRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.eviteRate) {
        field.Name = "eviteRate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EviteRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.hitRate) {
        field.Name = "hitRate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HitRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.initiative) {
        field.Name = "initiative";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Initiative);
        oprot.WriteFieldEnd();
      }
      if (__isset.magicAttack) {
        field.Name = "magicAttack";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MagicAttack);
        oprot.WriteFieldEnd();
      }
      if (__isset.magicDefense) {
        field.Name = "magicDefense";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MagicDefense);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.physicsAttack) {
        field.Name = "physicsAttack";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PhysicsAttack);
        oprot.WriteFieldEnd();
      }
      if (__isset.physicsDefense) {
        field.Name = "physicsDefense";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PhysicsDefense);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillAttack) {
        field.Name = "skillAttack";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillAttack);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillDefense) {
        field.Name = "skillDefense";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillDefense);
        oprot.WriteFieldEnd();
      }
      if (__isset.tenacityRate) {
        field.Name = "tenacityRate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TenacityRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.turnBackRate) {
        field.Name = "turnBackRate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TurnBackRate);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the read loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all fourteen stats in declaration order, ignoring flags, so an unset stat shows 0
    /// just like a real zero.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralAdvPropResponse(");
      __sb.Append("CriticalHitRate: ");
      __sb.Append(CriticalHitRate);
      __sb.Append(",DestroyRate: ");
      __sb.Append(DestroyRate);
      __sb.Append(",EviteRate: ");
      __sb.Append(EviteRate);
      __sb.Append(",HitRate: ");
      __sb.Append(HitRate);
      __sb.Append(",Initiative: ");
      __sb.Append(Initiative);
      __sb.Append(",MagicAttack: ");
      __sb.Append(MagicAttack);
      __sb.Append(",MagicDefense: ");
      __sb.Append(MagicDefense);
      __sb.Append(",MaxHp: ");
      __sb.Append(MaxHp);
      __sb.Append(",PhysicsAttack: ");
      __sb.Append(PhysicsAttack);
      __sb.Append(",PhysicsDefense: ");
      __sb.Append(PhysicsDefense);
      __sb.Append(",SkillAttack: ");
      __sb.Append(SkillAttack);
      __sb.Append(",SkillDefense: ");
      __sb.Append(SkillDefense);
      __sb.Append(",TenacityRate: ");
      __sb.Append(TenacityRate);
      __sb.Append(",TurnBackRate: ");
      __sb.Append(TurnBackRate);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
