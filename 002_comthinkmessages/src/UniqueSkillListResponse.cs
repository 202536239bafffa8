/*
 * Top level of a nested skill listing: a string intro plus a list of UniqueSkillGroupResponse
 * groups, each holding its own list of skills, all carried over one Thrift protocol. Read walks
 * this nesting depth-first, so each group reads its id and skills before the next group starts.
 * Write emits the same structure in the same order. Only fields whose __isset flag is raised and
 * whose value is non-null are written.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UniqueSkillListResponse : Thrift.Protocol.TBase
  {
    private string _uniqueSkillIntro;
    private System.Collections.Generic.List<UniqueSkillGroupResponse> _uniqueSkillGroupList;

    public string UniqueSkillIntro
    {
      get
      {
        return _uniqueSkillIntro;
      }
      set
      {
        // Read also assigns through this setter, so a received intro is flagged for a later Write.
        __isset.uniqueSkillIntro = true;
        this._uniqueSkillIntro = value;
      }
    }

    public System.Collections.Generic.List<UniqueSkillGroupResponse> UniqueSkillGroupList
    {
      get
      {
        return _uniqueSkillGroupList;
      }
      set
      {
        __isset.uniqueSkillGroupList = true;
        this._uniqueSkillGroupList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool uniqueSkillIntro;
      public bool uniqueSkillGroupList;
    }

    public UniqueSkillListResponse() {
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
            // Field 1 is accepted only as a string; otherwise it is skipped and UniqueSkillIntro
            // keeps its earlier value.
            if (field.Type == Thrift.Protocol.TType.String) {
              UniqueSkillIntro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // This replaces any previous group list before filling it with the announced
                // number of groups.
                UniqueSkillGroupList = new System.Collections.Generic.List<UniqueSkillGroupResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UniqueSkillGroupResponse _elem3;
                  _elem3 = new UniqueSkillGroupResponse();
                  _elem3.Read(iprot);
                  UniqueSkillGroupList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UniqueSkillListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null intro is not written even when flagged, so a freshly created receiver's
      // UniqueSkillIntro stays null and unflagged.
      if (UniqueSkillIntro != null && __isset.uniqueSkillIntro) {
        field.Name = "uniqueSkillIntro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UniqueSkillIntro);
        oprot.WriteFieldEnd();
      }
      if (UniqueSkillGroupList != null && __isset.uniqueSkillGroupList) {
        field.Name = "uniqueSkillGroupList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // For two groups, the header is TList(Struct, 2). Each group then writes its own flagged
          // fields and its stop marker.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, UniqueSkillGroupList.Count));
          foreach (UniqueSkillGroupResponse _iter4 in UniqueSkillGroupList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UniqueSkillListResponse(");
      __sb.Append("UniqueSkillIntro: ");
      __sb.Append(UniqueSkillIntro);
      __sb.Append(",UniqueSkillGroupList: ");
      // The group list's own ToString is appended here, not the contents of the groups.
      __sb.Append(UniqueSkillGroupList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
