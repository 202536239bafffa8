/*
 * Groups an integer id with a list of UniqueSkillResponse entries and moves them to and from a
 * Thrift protocol. Read decodes field 1 as an int and field 2 as a list, filling each element
 * through UniqueSkillResponse's own Read on the same protocol. Write emits the flagged fields in
 * ID order and hands each element to its Write. UniqueSkillListResponse also reads and writes this
 * type as the elements of its group list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UniqueSkillGroupResponse : Thrift.Protocol.TBase
  {
    private int _skill_group_id;
    private System.Collections.Generic.List<UniqueSkillResponse> _skillList;

    public int Skill_group_id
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

    public System.Collections.Generic.List<UniqueSkillResponse> SkillList
    {
      get
      {
        return _skillList;
      }
      set
      {
        // Assigning a list, even null, raises the flag, but Write still omits a null list.
        __isset.skillList = true;
        this._skillList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool skill_group_id;
      public bool skillList;
    }

    public UniqueSkillGroupResponse() {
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
              Skill_group_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is rebuilt from scratch each time field 2 is read, so if the field is
                // repeated, only the last list read is kept.
                SkillList = new System.Collections.Generic.List<UniqueSkillResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs exactly the announced count. For a count of 4, four nested structs
                // are consumed, each ending at its own stop marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UniqueSkillResponse _elem3;
                  _elem3 = new UniqueSkillResponse();
                  _elem3.Read(iprot);
                  SkillList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UniqueSkillGroupResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.skill_group_id) {
        field.Name = "skill_group_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_group_id);
        oprot.WriteFieldEnd();
      }
      // Both conditions are required. A flagged empty list still writes a header with count 0 and
      // no elements.
      if (SkillList != null && __isset.skillList) {
        field.Name = "skillList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, SkillList.Count));
          foreach (UniqueSkillResponse _iter4 in SkillList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Writing the stop marker here lets a parent list's reader move on to the next group.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UniqueSkillGroupResponse(");
      __sb.Append("Skill_group_id: ");
      __sb.Append(Skill_group_id);
      __sb.Append(",SkillList: ");
      __sb.Append(SkillList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
