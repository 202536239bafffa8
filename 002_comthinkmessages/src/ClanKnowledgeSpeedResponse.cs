/*
 * Carries a list of clan knowledge entries plus one separate clan knowledge entry as Thrift fields
 * 1 and 2. Each property setter records a flag in __isset. Write emits a field only when its flag
 * is set and its value is non-null, so an object built by assigning properties, or filled by Read,
 * sends back only the fields that were present. Both Read and Write hand each nested entry to
 * ClanKnowledgeResponse's own Read or Write on the same protocol instance, so nested structs are
 * consumed strictly in stream order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanKnowledgeSpeedResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanKnowledgeResponse> _clanKnowledgeResponseList;
    private ClanKnowledgeResponse _clanKnowledge;

    public System.Collections.Generic.List<ClanKnowledgeResponse> ClanKnowledgeResponseList
    {
      get
      {
        return _clanKnowledgeResponseList;
      }
      set
      {
        // Setting the property, even to null, marks the field present; Write still drops it while
        // the value is null.
        __isset.clanKnowledgeResponseList = true;
        this._clanKnowledgeResponseList = value;
      }
    }

    public ClanKnowledgeResponse ClanKnowledge
    {
      get
      {
        return _clanKnowledge;
      }
      set
      {
        __isset.clanKnowledge = true;
        this._clanKnowledge = value;
      }
    }


    /// <summary>
    /// Flags start false on a new object and are only raised by the setters. Clearing one by hand,
    /// e.g. __isset.clanKnowledge = false, suppresses field 2 on Write without touching the stored
    /// value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clanKnowledgeResponseList;
      public bool clanKnowledge;
    }

    public ClanKnowledgeSpeedResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops until the Stop marker, so fields may arrive in any order. Unknown IDs are skipped,
      // so a sender with extra fields still parses.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field 1 with a type other than List is skipped whole rather than failing, leaving
            // any earlier list and its flag as they were.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any existing one, so reading into a reused object does not
                // append to old entries. A zero-count list still sets the flag and yields an empty
                // list.
                ClanKnowledgeResponseList = new System.Collections.Generic.List<ClanKnowledgeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanKnowledgeResponse _elem3;
                  _elem3 = new ClanKnowledgeResponse();
                  _elem3.Read(iprot);
                  ClanKnowledgeResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanKnowledge = new ClanKnowledgeResponse();
              ClanKnowledge.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanKnowledgeSpeedResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ClanKnowledgeResponseList != null && __isset.clanKnowledgeResponseList) {
        field.Name = "clanKnowledgeResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element type is declared Struct and the count is taken up front, so the list must
          // not change between WriteListBegin and the loop. A null element would throw at
          // _iter4.Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ClanKnowledgeResponseList.Count));
          foreach (ClanKnowledgeResponse _iter4 in ClanKnowledgeResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ClanKnowledge != null && __isset.clanKnowledge) {
        field.Name = "clanKnowledge";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        ClanKnowledge.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanKnowledgeSpeedResponse(");
      __sb.Append("ClanKnowledgeResponseList: ");
      // Appends the list object itself, which prints the List type name rather than its elements;
      // a null list appends nothing.
      __sb.Append(ClanKnowledgeResponseList);
      __sb.Append(",ClanKnowledge: ");
      __sb.Append(ClanKnowledge== null ? "<null>" : ClanKnowledge.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
