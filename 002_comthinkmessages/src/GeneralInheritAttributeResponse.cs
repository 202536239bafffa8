/*
 * Carries a level, magic, power and skill as 32-bit integers plus a Peirasmos string, serialized
 * as a Thrift struct with IDs 1 to 5, where Peirasmos is ID 3. Setters flag each field in __isset.
 * Write sends only flagged fields and also drops Peirasmos when it is null. Read fills the
 * instance through those setters and skips anything of an unexpected type or ID.
 * GeneralInheritResponse nests three of these.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralInheritAttributeResponse : Thrift.Protocol.TBase
  {
    private int _level;
    private int _magic;
    /// <summary>
    /// The only reference-typed field here; it stays null until assigned or read.
    /// </summary>
    private string _peirasmos;
    private int _power;
    private int _skill;

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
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

    public string Peirasmos
    {
      get
      {
        return _peirasmos;
      }
      set
      {
        // Assigning null still raises the flag, but Write then omits field 3 because of its null
        // check.
        __isset.peirasmos = true;
        this._peirasmos = value;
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool level;
      public bool magic;
      public bool peirasmos;
      public bool power;
      public bool skill;
    }

    public GeneralInheritAttributeResponse() {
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
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Magic = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 alone expects the String wire type; an I32 arriving under ID 3 is skipped
            // rather than read.
            if (field.Type == Thrift.Protocol.TType.String) {
              Peirasmos = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Power = iprot.ReadI32();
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralInheritAttributeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.magic) {
        field.Name = "magic";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Magic);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed: the flag says the value was assigned, and the null test keeps
      // WriteString from being handed null.
      if (Peirasmos != null && __isset.peirasmos) {
        field.Name = "peirasmos";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Peirasmos);
        oprot.WriteFieldEnd();
      }
      if (__isset.power) {
        field.Name = "power";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Power);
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field regardless of its flag, so unset integers appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralInheritAttributeResponse(");
      __sb.Append("Level: ");
      __sb.Append(Level);
      __sb.Append(",Magic: ");
      __sb.Append(Magic);
      __sb.Append(",Peirasmos: ");
      // StringBuilder.Append with a null string appends nothing, so a null Peirasmos prints as an
      // empty value after its label.
      __sb.Append(Peirasmos);
      __sb.Append(",Power: ");
      __sb.Append(Power);
      __sb.Append(",Skill: ");
      __sb.Append(Skill);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
