/*
 * Carries two byte values, a type and a skill group id, over a Thrift protocol. Setting either
 * property also raises its flag in __isset. Write sends only the flagged fields, as byte fields 1
 * and 2. Read assigns through the same setters, so every decoded field is flagged and would be
 * written back. ToString prints both values whether flagged or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UniqueSkillRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private byte _skill_group_id;

    public byte Type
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

    public byte Skill_group_id
    {
      get
      {
        return _skill_group_id;
      }
      set
      {
        __isset.skill_group_id = true;
        this._skill_group_id = value;
      }
    }


    /// <summary>
    /// Write checks these presence flags, not the values, so a Type that was never set reads as 0
    /// and is still left out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool skill_group_id;
    }

    public UniqueSkillRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field ends the struct, and the loop leaves here without calling ReadFieldEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // Field 1 is accepted only as a byte. Any other wire type is skipped, and Type and its
          // flag keep their previous state.
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Skill_group_id = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, so input that carries extra fields still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UniqueSkillRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_group_id) {
        field.Name = "skill_group_id";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Skill_group_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UniqueSkillRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Skill_group_id: ");
      __sb.Append(Skill_group_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
