/*
 * Holds six 32-bit values (Magic, MagicPotential, Power, PowerPotential, Skill and SkillPotential)
 * and moves them to and from a Thrift protocol stream as a struct with field IDs 1 to 6. Each
 * property setter records in __isset that its value was assigned. Write emits only flagged fields,
 * so an untouched property is absent from the output rather than sent as zero. Read walks the
 * incoming fields until the stop marker and assigns through the same setters, so decoded fields
 * are flagged too. GeneralResponse reads one of these as its field 5.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralBasePropResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at zero. Only the matching __isset flag tells a default zero apart from
    /// a zero that was assigned or received.
    /// </summary>
    private int _magic;
    private int _magicPotential;
    private int _power;
    private int _powerPotential;
    private int _skill;
    private int _skillPotential;

    public int Magic
    {
      get
      {
        return _magic;
      }
      set
      {
        // Raising the flag is what makes Write include this field. Assigning 0 still marks it set,
        // so that 0 is then sent explicitly.
        __isset.magic = true;
        this._magic = value;
      }
    }

    public int MagicPotential
    {
      get
      {
        return _magicPotential;
      }
      set
      {
        __isset.magicPotential = true;
        this._magicPotential = value;
      }
    }

    public int Power
    {
      get
      {
        return _power;
      }
      set
      {
        __isset.power = true;
        this._power = value;
      }
    }

    public int PowerPotential
    {
      get
      {
        return _powerPotential;
      }
      set
      {
        __isset.powerPotential = true;
        this._powerPotential = value;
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

    public int SkillPotential
    {
      get
      {
        return _skillPotential;
      }
      set
      {
        __isset.skillPotential = true;
        this._skillPotential = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field, all false after construction. Because this is a public field,
    /// flags can be cleared directly: __isset.power = false keeps Power's value but drops field 3
    /// from the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool magic;
      public bool magicPotential;
      public bool power;
      public bool powerPotential;
      public bool skill;
      public bool skillPotential;
    }

    public GeneralBasePropResponse() {
    }

    /// <summary>
    /// Decodes into this instance in place. Fields absent from the input keep whatever value and
    /// flag they already had, and a later occurrence of the same ID overwrites an earlier one.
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
            // The ID must arrive with the I32 type. Field 1 sent as a string is skipped, leaving
            // Magic and its flag unchanged instead of misreading the stream.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Magic = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MagicPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Power = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PowerPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SkillPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as a field 7, are consumed by type and discarded so the loop stays
          // aligned on the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Encodes fields in ascending ID order, reusing one TField for every header because each
    /// header is written before the TField is changed again.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralBasePropResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: after only Magic = 5 and Skill = 0 are assigned, the output holds field 1 with 5,
      // field 5 with 0, then the stop marker.
      if (__isset.magic) {
        field.Name = "magic";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Magic);
        oprot.WriteFieldEnd();
      }
      if (__isset.magicPotential) {
        field.Name = "magicPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MagicPotential);
        oprot.WriteFieldEnd();
      }
      if (__isset.power) {
        field.Name = "power";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Power);
        oprot.WriteFieldEnd();
      }
      if (__isset.powerPotential) {
        field.Name = "powerPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PowerPotential);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill) {
        field.Name = "skill";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillPotential) {
        field.Name = "skillPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillPotential);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the receiving Read loop; without it the reader would take the
      // following bytes as further fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all six values regardless of __isset, so an unset field shows as 0 just like a sent
    /// zero.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralBasePropResponse(");
      __sb.Append("Magic: ");
      __sb.Append(Magic);
      __sb.Append(",MagicPotential: ");
      __sb.Append(MagicPotential);
      __sb.Append(",Power: ");
      __sb.Append(Power);
      __sb.Append(",PowerPotential: ");
      __sb.Append(PowerPotential);
      __sb.Append(",Skill: ");
      __sb.Append(Skill);
      __sb.Append(",SkillPotential: ");
      __sb.Append(SkillPotential);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
