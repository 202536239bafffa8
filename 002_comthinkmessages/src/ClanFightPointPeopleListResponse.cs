/*
 * Carries a list of ClanFightPointPeopleResponse entries as field 1 of a Thrift struct. Assigning
 * PeopleNumList raises the presence flag in __isset. Write emits the field only when that flag is
 * set and the list is non-null: first a list header with the element count, then each element
 * through its own Write. Read walks the incoming fields until the Stop marker, rebuilds the list
 * element by element and skips any unknown ID or mismatched wire type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPointPeopleListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanFightPointPeopleResponse> _peopleNumList;

    public System.Collections.Generic.List<ClanFightPointPeopleResponse> PeopleNumList
    {
      get
      {
        return _peopleNumList;
      }
      set
      {
        // Any assignment marks the field present, null included; Write checks both the flag and
        // null, so a null list is still left out of the output.
        __isset.peopleNumList = true;
        this._peopleNumList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool peopleNumList;
    }

    public ClanFightPointPeopleListResponse() {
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
        // Fields are matched by numeric ID only and the name string is never consulted on input;
        // input that lacks field 1 leaves the property and flag as they were before Read.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if ID 1 appears twice only the last
                // occurrence survives; an empty list on the wire still yields a non-null, flagged,
                // empty list.
                PeopleNumList = new System.Collections.Generic.List<ClanFightPointPeopleResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightPointPeopleResponse _elem3;
                  _elem3 = new ClanFightPointPeopleResponse();
                  _elem3.Read(iprot);
                  PeopleNumList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPointPeopleListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PeopleNumList != null && __isset.peopleNumList) {
        field.Name = "peopleNumList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PeopleNumList.Count));
          foreach (ClanFightPointPeopleResponse _iter4 in PeopleNumList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPointPeopleListResponse(");
      __sb.Append("PeopleNumList: ");
      __sb.Append(PeopleNumList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
