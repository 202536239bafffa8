/*
 * Holds fifteen values for a Thrift response: fourteen integers and one bool. Each has a setter
 * that raises its own flag in __isset. Read walks field headers until Stop and assigns through
 * those setters, so the flags record exactly which fields arrived with the right type. Write sends
 * only flagged fields, in ID order 1 to 15. ToString prints every value whether flagged or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerWashPointResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Declaration order matches the field IDs. _power is ID 1 and each following field takes the
    /// next ID, up to _needGold6 at 15.
    /// </summary>
    private int _power;
    private int _maxPower;
    private int _skill;
    private int _maxSkill;
    private int _magic;
    private int _maxMagic;
    private int _changePower;
    private int _changeSkill;
    private int _changeMagic;
    /// <summary>
    /// This is the only non-integer field. It travels as Bool under ID 10.
    /// </summary>
    private bool _isSave;
    /// <summary>
    /// _needExploit and the four _needGold fields are IDs 11 to 15. The numbers in the gold names
    /// are part of the names, not their IDs.
    /// </summary>
    private int _needExploit;
    private int _needGold1;
    private int _needGold3;
    private int _needGold5;
    private int _needGold6;

    public int Power
    {
      get
      {
        return _power;
      }
      set
      {
        // Assigning 0 still flags the field, so an explicit zero is sent while an unassigned field
        // is omitted.
        __isset.power = true;
        this._power = value;
      }
    }

    public int MaxPower
    {
      get
      {
        return _maxPower;
      }
      set
      {
        __isset.maxPower = true;
        this._maxPower = value;
      }
    }

    public int Skill
    {
      get
      {
        return _skill;
      }
      set
      {
        __isset.skill = true;
        this._skill = value;
      }
    }

    public int MaxSkill
    {
      get
      {
        return _maxSkill;
      }
      set
      {
        __isset.maxSkill = true;
        this._maxSkill = value;
      }
    }

    public int Magic
    {
      get
      {
        return _magic;
      }
      set
      {
        __isset.magic = true;
        this._magic = value;
      }
    }

    public int MaxMagic
    {
      get
      {
        return _maxMagic;
      }
      set
      {
        __isset.maxMagic = true;
        this._maxMagic = value;
      }
    }

    public int ChangePower
    {
      get
      {
        return _changePower;
      }
      set
      {
        __isset.changePower = true;
        this._changePower = value;
      }
    }

    public int ChangeSkill
    {
      get
      {
        return _changeSkill;
      }
      set
      {
        __isset.changeSkill = true;
        this._changeSkill = value;
      }
    }

    public int ChangeMagic
    {
      get
      {
        return _changeMagic;
      }
      set
      {
        __isset.changeMagic = true;
        this._changeMagic = value;
      }
    }

    public bool IsSave
    {
      get
      {
        return _isSave;
      }
      set
      {
        // Setting false still flags the field, so Write sends an explicit false instead of
        // omitting it.
        __isset.isSave = true;
        this._isSave = value;
      }
    }

    public int NeedExploit
    {
      get
      {
        return _needExploit;
      }
      set
      {
        __isset.needExploit = true;
        this._needExploit = value;
      }
    }

    public int NeedGold1
    {
      get
      {
        return _needGold1;
      }
      set
      {
        __isset.needGold1 = true;
        this._needGold1 = value;
      }
    }

    public int NeedGold3
    {
      get
      {
        return _needGold3;
      }
      set
      {
        __isset.needGold3 = true;
        this._needGold3 = value;
      }
    }

    public int NeedGold5
    {
      get
      {
        return _needGold5;
      }
      set
      {
        __isset.needGold5 = true;
        this._needGold5 = value;
      }
    }

    public int NeedGold6
    {
      get
      {
        return _needGold6;
      }
      set
      {
        __isset.needGold6 = true;
        this._needGold6 = value;
      }
    }


    /// <summary>
    /// There is one flag per field, in the same order as the IDs. A caller can clear a flag to keep
    /// an assigned value off the wire; the stored value stays.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool power;
      public bool maxPower;
      public bool skill;
      public bool maxSkill;
      public bool magic;
      public bool maxMagic;
      public bool changePower;
      public bool changeSkill;
      public bool changeMagic;
      public bool isSave;
      public bool needExploit;
      public bool needGold1;
      public bool needGold3;
      public bool needGold5;
      public bool needGold6;
    }

    public PlayerWashPointResponse() {
    }

    /// <summary>
    /// Flags are raised here but never reset. Reusing an instance for a second message keeps
    /// earlier values and flags for any field that message lacks.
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
        // Each case checks the wire type before reading. An I32 value arriving under ID 10, or a
        // Bool under any other known ID, is skipped instead of being misread.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Power = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxPower = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxSkill = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Magic = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxMagic = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ChangePower = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ChangeSkill = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ChangeMagic = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // Only ID 10 is read as Bool. Every other known ID expects I32.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsSave = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedExploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedGold1 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedGold3 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedGold5 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedGold6 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 15, or any other unlisted ID, are consumed by Skip, so a message with extra
          // fields still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This runs after every field, whether read or skipped, before the next header is fetched.
        iprot.ReadFieldEnd();
      }
      // The loop has already consumed the Stop marker, so this only closes the struct.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Only flagged fields are written. A response with just Power and IsSave set would carry
    /// fields 1 and 10 and then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerWashPointResponse");
      oprot.WriteStructBegin(struc);
      // The same TField is refilled for each field. Name, Type and ID must all be set in a block
      // before WriteFieldBegin, or stale values from the previous field would leak.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.power) {
        field.Name = "power";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Power);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxPower) {
        field.Name = "maxPower";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxPower);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill) {
        field.Name = "skill";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxSkill) {
        field.Name = "maxSkill";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxSkill);
        oprot.WriteFieldEnd();
      }
      if (__isset.magic) {
        field.Name = "magic";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Magic);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxMagic) {
        field.Name = "maxMagic";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxMagic);
        oprot.WriteFieldEnd();
      }
      if (__isset.changePower) {
        field.Name = "changePower";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChangePower);
        oprot.WriteFieldEnd();
      }
      if (__isset.changeSkill) {
        field.Name = "changeSkill";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChangeSkill);
        oprot.WriteFieldEnd();
      }
      if (__isset.changeMagic) {
        field.Name = "changeMagic";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChangeMagic);
        oprot.WriteFieldEnd();
      }
      // This writes Bool with WriteBool, matching the Bool check in Read. Changing one side alone
      // would make the reader skip the field.
      if (__isset.isSave) {
        field.Name = "isSave";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSave);
        oprot.WriteFieldEnd();
      }
      if (__isset.needExploit) {
        field.Name = "needExploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedExploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.needGold1) {
        field.Name = "needGold1";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedGold1);
        oprot.WriteFieldEnd();
      }
      if (__isset.needGold3) {
        field.Name = "needGold3";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedGold3);
        oprot.WriteFieldEnd();
      }
      if (__isset.needGold5) {
        field.Name = "needGold5";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedGold5);
        oprot.WriteFieldEnd();
      }
      // The last field is ID 15. A new field would need the next ID here, a matching case in Read,
      // and a new flag in Isset.
      if (__isset.needGold6) {
        field.Name = "needGold6";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedGold6);
        oprot.WriteFieldEnd();
      }
      // Stop is always written, even when no flag is set. Read depends on it to end its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values are printed even when unset, so 0 and false here can also mean the field never
    /// arrived.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerWashPointResponse(");
      __sb.Append("Power: ");
      __sb.Append(Power);
      __sb.Append(",MaxPower: ");
      __sb.Append(MaxPower);
      __sb.Append(",Skill: ");
      __sb.Append(Skill);
      __sb.Append(",MaxSkill: ");
      __sb.Append(MaxSkill);
      __sb.Append(",Magic: ");
      __sb.Append(Magic);
      __sb.Append(",MaxMagic: ");
      __sb.Append(MaxMagic);
      __sb.Append(",ChangePower: ");
      __sb.Append(ChangePower);
      __sb.Append(",ChangeSkill: ");
      __sb.Append(ChangeSkill);
      __sb.Append(",ChangeMagic: ");
      __sb.Append(ChangeMagic);
      __sb.Append(",IsSave: ");
      // A bool prints as True or False, so output looks like ...,IsSave: True,NeedExploit: 10,...
      __sb.Append(IsSave);
      __sb.Append(",NeedExploit: ");
      __sb.Append(NeedExploit);
      __sb.Append(",NeedGold1: ");
      __sb.Append(NeedGold1);
      __sb.Append(",NeedGold3: ");
      __sb.Append(NeedGold3);
      __sb.Append(",NeedGold5: ");
      __sb.Append(NeedGold5);
      __sb.Append(",NeedGold6: ");
      __sb.Append(NeedGold6);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
