/*
 * Carries a clan id, a message string and a list of ranking entries, and converts them to and from
 * a Thrift protocol stream. The list travels as field 3, a Thrift list of structs whose elements
 * are ClanRankingDetailResponse objects. Each element is decoded and encoded in turn by that
 * class's own Read and Write. As in the other messages, setters mark values in __isset and Write
 * sends only marked values.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanRankingListResponse : Thrift.Protocol.TBase
  {
    private int _clan_id;
    private string _award_msg;
    private System.Collections.Generic.List<ClanRankingDetailResponse> _listRanking;

    public int Clan_id
    {
      get
      {
        return _clan_id;
      }
      set
      {
        __isset.clan_id = true;
        this._clan_id = value;
      }
    }

    public string Award_msg
    {
      get
      {
        return _award_msg;
      }
      set
      {
        __isset.award_msg = true;
        this._award_msg = value;
      }
    }

    /// <summary>
    /// The setter stores the given list reference itself, so later changes a caller makes to that
    /// list are what Write will send.
    /// </summary>
    public System.Collections.Generic.List<ClanRankingDetailResponse> ListRanking
    {
      get
      {
        return _listRanking;
      }
      set
      {
        __isset.listRanking = true;
        this._listRanking = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clan_id;
      public bool award_msg;
      public bool listRanking;
    }

    public ClanRankingListResponse() {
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
              Clan_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Award_msg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 is decoded only when it arrives as a list; any other type under ID 3 is
            // skipped and ListRanking is left as it was.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one before elements are added, so reading twice
                // does not merge entries. A header with count 0 leaves ListRanking empty, non-null
                // and marked as set.
                ListRanking = new System.Collections.Generic.List<ClanRankingDetailResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count from the list header decides how many elements are read. Each
                // element's Read consumes its fields up to its own stop marker, which leaves the
                // stream at the start of the next element.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanRankingDetailResponse _elem3;
                  _elem3 = new ClanRankingDetailResponse();
                  _elem3.Read(iprot);
                  ListRanking.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanRankingListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.clan_id) {
        field.Name = "clan_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_id);
        oprot.WriteFieldEnd();
      }
      if (Award_msg != null && __isset.award_msg) {
        field.Name = "award_msg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award_msg);
        oprot.WriteFieldEnd();
      }
      // A null list is never written, even when marked; an empty list is written as a header with
      // count 0 and no elements.
      if (ListRanking != null && __isset.listRanking) {
        field.Name = "listRanking";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count. The loop must then
          // write exactly that many elements, so the list must not change while Write runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListRanking.Count));
          foreach (ClanRankingDetailResponse _iter4 in ListRanking)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanRankingListResponse(");
      __sb.Append("Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",Award_msg: ");
      __sb.Append(Award_msg);
      __sb.Append(",ListRanking: ");
      // Appending a List prints its type name rather than its elements, so entry contents do not
      // appear in this string.
      __sb.Append(ListRanking);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
