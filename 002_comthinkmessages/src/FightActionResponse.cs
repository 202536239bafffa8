/*
 * Carries one action as a Thrift struct under IDs 1 to 9: a 16-bit value, a byte, five 32-bit
 * integers, a string and a list of HarmTargetResponse structs. Read fills the properties and hands
 * each list element to HarmTargetResponse.Read on the same protocol; Write does the reverse
 * through each element's Write. Setters raise __isset flags, and Write sends only flagged fields,
 * with the string and the list also needing to be non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FightActionResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// _attackerDander is a short carried as I16 and _attackerEffect is a byte carried as Byte; the
    /// other scalars are I32.
    /// </summary>
    private short _attackerDander;
    private byte _attackerEffect;
    private int _attackerObjectID;
    /// <summary>
    /// Starts null and is only ever replaced whole, by the setter or by Read. The setter keeps the
    /// caller's list reference, so items the caller adds later are included in the next Write.
    /// </summary>
    private System.Collections.Generic.List<HarmTargetResponse> _harmTargetList;
    private int _image;
    private int _skillID;
    private string _skillName;
    private int _skill_image;
    private int _targetObjectID;

    public short AttackerDander
    {
      get
      {
        return _attackerDander;
      }
      set
      {
        __isset.attackerDander = true;
        this._attackerDander = value;
      }
    }

    public byte AttackerEffect
    {
      get
      {
        return _attackerEffect;
      }
      set
      {
        __isset.attackerEffect = true;
        this._attackerEffect = value;
      }
    }

    public int AttackerObjectID
    {
      get
      {
        return _attackerObjectID;
      }
      set
      {
        __isset.attackerObjectID = true;
        this._attackerObjectID = value;
      }
    }

    public System.Collections.Generic.List<HarmTargetResponse> HarmTargetList
    {
      get
      {
        return _harmTargetList;
      }
      set
      {
        // Only assigning the list raises the flag. Adding items to it afterwards needs no further
        // setter call, since Write reads the list as it stands at that moment.
        __isset.harmTargetList = true;
        this._harmTargetList = value;
      }
    }

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public int SkillID
    {
      get
      {
        return _skillID;
      }
      set
      {
        __isset.skillID = true;
        this._skillID = value;
      }
    }

    public string SkillName
    {
      get
      {
        return _skillName;
      }
      set
      {
        __isset.skillName = true;
        this._skillName = value;
      }
    }

    public int Skill_image
    {
      get
      {
        return _skill_image;
      }
      set
      {
        __isset.skill_image = true;
        this._skill_image = value;
      }
    }

    public int TargetObjectID
    {
      get
      {
        return _targetObjectID;
      }
      set
      {
        __isset.targetObjectID = true;
        this._targetObjectID = value;
      }
    }


    /// <summary>
    /// Flags start false. A flag that is true while HarmTargetList or SkillName is null still sends
    /// nothing for that field.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attackerDander;
      public bool attackerEffect;
      public bool attackerObjectID;
      public bool harmTargetList;
      public bool image;
      public bool skillID;
      public bool skillName;
      public bool skill_image;
      public bool targetObjectID;
    }

    public FightActionResponse() {
    }

    /// <summary>
    /// Parses headers until Stop. Known IDs with matching wire types go through the setters and
    /// everything else is skipped, so a value missing from the input keeps its previous content.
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
            if (field.Type == Thrift.Protocol.TType.I16) {
              AttackerDander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              AttackerEffect = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous one before elements are read, so a reused
                // instance, or a second field 4 in one struct, never mixes old and new entries.
                HarmTargetList = new System.Collections.Generic.List<HarmTargetResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The list header supplies the count, and the loop reads exactly that many
                // elements. Example: Count 3 gives three HarmTargetResponse objects in wire order;
                // Count 0 leaves an empty, non-null list with the flag set.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  HarmTargetResponse _elem3;
                  _elem3 = new HarmTargetResponse();
                  // Each element reads its own nested struct from the same iprot, so it must stop
                  // right after that struct for the next element, or the list end, to parse.
                  _elem3.Read(iprot);
                  HarmTargetList.Add(_elem3);
                }
                // Closes the list before this field's ReadFieldEnd, mirroring WriteListEnd
                // followed by WriteFieldEnd on the writing side.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SkillID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              SkillName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetObjectID = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightActionResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; every block below resets name, type and ID before writing its
      // header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.attackerDander) {
        field.Name = "attackerDander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(AttackerDander);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerEffect) {
        field.Name = "attackerEffect";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(AttackerEffect);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerObjectID) {
        field.Name = "attackerObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerObjectID);
        oprot.WriteFieldEnd();
      }
      // A list that is set but empty is still written, as a list of zero elements. A null or
      // never-set list leaves field 4 out.
      if (HarmTargetList != null && __isset.harmTargetList) {
        field.Name = "harmTargetList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count, which the reader uses as
          // its loop bound, so the list must not change while it is being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HarmTargetList.Count));
          foreach (HarmTargetResponse _iter4 in HarmTargetList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillID) {
        field.Name = "skillID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SkillID);
        oprot.WriteFieldEnd();
      }
      // SkillName is sent only when it is both flagged and non-null.
      if (SkillName != null && __isset.skillName) {
        field.Name = "skillName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SkillName);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_image) {
        field.Name = "skill_image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_image);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetObjectID) {
        field.Name = "targetObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetObjectID);
        oprot.WriteFieldEnd();
      }
      // Ends the field sequence that the reader's while loop scans.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightActionResponse(");
      __sb.Append("AttackerDander: ");
      __sb.Append(AttackerDander);
      __sb.Append(",AttackerEffect: ");
      __sb.Append(AttackerEffect);
      __sb.Append(",AttackerObjectID: ");
      __sb.Append(AttackerObjectID);
      // HarmTargetList is appended as an object, so the text shows the list's type name, not its
      // elements. A null list or a null SkillName appends nothing.
      __sb.Append(",HarmTargetList: ");
      __sb.Append(HarmTargetList);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",SkillID: ");
      __sb.Append(SkillID);
      __sb.Append(",SkillName: ");
      __sb.Append(SkillName);
      __sb.Append(",Skill_image: ");
      __sb.Append(Skill_image);
      __sb.Append(",TargetObjectID: ");
      __sb.Append(TargetObjectID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
