/*
 * Carries two clan IDs, two lists of nested structs, one nested ClanFightPlayerSelfResponse and
 * five further ints, and converts them to and from a Thrift protocol. Setters record each
 * assignment in __isset. Write checks those flags, plus a null check for reference fields, before
 * emitting each of IDs 1 to 10. Read mirrors this: it loops over incoming fields until a stop
 * marker, dispatches on field ID, and passes list elements and the nested struct to their own Read
 * methods. Each of those must consume exactly its own bytes, or the outer loop loses its place.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightMapResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at 0 or null. Only the matching __isset flag tells an explicit 0 apart
    /// from a value never assigned.
    /// </summary>
    private int _attackClanId;
    private int _defendClanId;
    private System.Collections.Generic.List<ClanFightPointResponse> _clanFightMapPointList;
    private System.Collections.Generic.List<ClanFightWaytResponse> _clanFightWayList;
    private ClanFightPlayerSelfResponse _clanFightPlayerSelfResponse;
    private int _attackRevivePoint;
    private int _defendRevivePoint;
    private int _re_type;
    private int _revive_gold;
    private int _count_down;

    public int AttackClanId
    {
      get
      {
        return _attackClanId;
      }
      set
      {
        __isset.attackClanId = true;
        this._attackClanId = value;
      }
    }

    public int DefendClanId
    {
      get
      {
        return _defendClanId;
      }
      set
      {
        __isset.defendClanId = true;
        this._defendClanId = value;
      }
    }

    public System.Collections.Generic.List<ClanFightPointResponse> ClanFightMapPointList
    {
      get
      {
        return _clanFightMapPointList;
      }
      set
      {
        __isset.clanFightMapPointList = true;
        this._clanFightMapPointList = value;
      }
    }

    public System.Collections.Generic.List<ClanFightWaytResponse> ClanFightWayList
    {
      get
      {
        return _clanFightWayList;
      }
      set
      {
        __isset.clanFightWayList = true;
        this._clanFightWayList = value;
      }
    }

    /// <summary>
    /// The property has the same name as its type. In Read, the name after new means the type,
    /// while the Read call and Write's null check use the property.
    /// </summary>
    public ClanFightPlayerSelfResponse ClanFightPlayerSelfResponse
    {
      get
      {
        return _clanFightPlayerSelfResponse;
      }
      set
      {
        __isset.clanFightPlayerSelfResponse = true;
        this._clanFightPlayerSelfResponse = value;
      }
    }

    public int AttackRevivePoint
    {
      get
      {
        return _attackRevivePoint;
      }
      set
      {
        __isset.attackRevivePoint = true;
        this._attackRevivePoint = value;
      }
    }

    public int DefendRevivePoint
    {
      get
      {
        return _defendRevivePoint;
      }
      set
      {
        __isset.defendRevivePoint = true;
        this._defendRevivePoint = value;
      }
    }

    public int Re_type
    {
      get
      {
        return _re_type;
      }
      set
      {
        __isset.re_type = true;
        this._re_type = value;
      }
    }

    public int Revive_gold
    {
      get
      {
        return _revive_gold;
      }
      set
      {
        __isset.revive_gold = true;
        this._revive_gold = value;
      }
    }

    public int Count_down
    {
      get
      {
        return _count_down;
      }
      set
      {
        __isset.count_down = true;
        this._count_down = value;
      }
    }


    /// <summary>
    /// This is public, so a caller can clear a flag to keep a field out of the next Write. This
    /// class itself only ever sets flags to true.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attackClanId;
      public bool defendClanId;
      public bool clanFightMapPointList;
      public bool clanFightWayList;
      public bool clanFightPlayerSelfResponse;
      public bool attackRevivePoint;
      public bool defendRevivePoint;
      public bool re_type;
      public bool revive_gold;
      public bool count_down;
    }

    public ClanFightMapResponse() {
    }

    /// <summary>
    /// Nothing is cleared up front. A field absent from the stream keeps its previous value and
    /// flag, and a field that appears twice ends with the later value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. A Stop header carries no field and ends the struct.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackClanId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendClanId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is created for each occurrence of field 3, so a duplicated field
                // replaces the points already read rather than adding to them.
                ClanFightMapPointList = new System.Collections.Generic.List<ClanFightPointResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Loops over the header's count. With a count of 0 no element is read, but the
                // property is still set to an empty, flagged list, so a later Write sends an empty
                // list instead of omitting field 3.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightPointResponse _elem3;
                  _elem3 = new ClanFightPointResponse();
                  _elem3.Read(iprot);
                  ClanFightMapPointList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Field 4 follows the same pattern with its own loop variables, so the two list
                // cases do not share counters.
                ClanFightWayList = new System.Collections.Generic.List<ClanFightWaytResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ClanFightWaytResponse _elem6;
                  _elem6 = new ClanFightWaytResponse();
                  _elem6.Read(iprot);
                  ClanFightWayList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new nested object is allocated before Read, so values from a previous
              // ClanFightPlayerSelfResponse never carry into this one.
              ClanFightPlayerSelfResponse = new ClanFightPlayerSelfResponse();
              ClanFightPlayerSelfResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Fields 6 to 10 share one rule: accept only I32, otherwise skip and keep the old
            // value. For example, field 8 sent as a string leaves Re_type and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackRevivePoint = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendRevivePoint = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Re_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Revive_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Count_down = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped by wire type, and the skip also steps over any lists or
          // structs nested inside them.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field before the next header is read, which keeps every ReadFieldBegin paired
        // with a ReadFieldEnd, including for skipped fields.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order and then the stop marker. Nested elements each
    /// write their own struct framing inside the list or field.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightMapResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused. Name, Type and ID are all reassigned before every
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Ints need only the flag. AttackClanId assigned 0 goes out as field 1 with value 0, while
      // one never assigned is omitted and a reader sees 0 with its flag false.
      if (__isset.attackClanId) {
        field.Name = "attackClanId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackClanId);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendClanId) {
        field.Name = "defendClanId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendClanId);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed. A flagged but null list is skipped, since the header below
      // reads its Count.
      if (ClanFightMapPointList != null && __isset.clanFightMapPointList) {
        field.Name = "clanFightMapPointList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The element type is Struct and the count is taken from the list at this moment. A
          // reader loops that many times, so exactly that many elements must follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ClanFightMapPointList.Count));
          foreach (ClanFightPointResponse _iter7 in ClanFightMapPointList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The way list uses the same guard: it is written only if it is both assigned and non-null.
      if (ClanFightWayList != null && __isset.clanFightWayList) {
        field.Name = "clanFightWayList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ClanFightWayList.Count));
          foreach (ClanFightWaytResponse _iter8 in ClanFightWayList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The nested struct is written only when assigned and non-null. Its own Write emits its
      // begin, fields, stop and end inside this field.
      if (ClanFightPlayerSelfResponse != null && __isset.clanFightPlayerSelfResponse) {
        field.Name = "clanFightPlayerSelfResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        ClanFightPlayerSelfResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackRevivePoint) {
        field.Name = "attackRevivePoint";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackRevivePoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendRevivePoint) {
        field.Name = "defendRevivePoint";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendRevivePoint);
        oprot.WriteFieldEnd();
      }
      // Re_type, Revive_gold and Count_down are handled like the other ints, with a flag check and
      // no range check. Any int, including a negative one, is sent as given.
      if (__isset.re_type) {
        field.Name = "re_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Re_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.revive_gold) {
        field.Name = "revive_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Revive_gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.count_down) {
        field.Name = "count_down";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Count_down);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's field loop. Without it, a reader would treat the
      // following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Reflects current values, not flags, so unassigned ints print as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightMapResponse(");
      __sb.Append("AttackClanId: ");
      __sb.Append(AttackClanId);
      __sb.Append(",DefendClanId: ");
      __sb.Append(DefendClanId);
      __sb.Append(",ClanFightMapPointList: ");
      // Lists go through List<T>.ToString, which prints the type name, not the entries.
      __sb.Append(ClanFightMapPointList);
      __sb.Append(",ClanFightWayList: ");
      __sb.Append(ClanFightWayList);
      __sb.Append(",ClanFightPlayerSelfResponse: ");
      // Only the nested struct gets an explicit null check here. A null list or string is appended
      // by StringBuilder as nothing.
      __sb.Append(ClanFightPlayerSelfResponse== null ? "<null>" : ClanFightPlayerSelfResponse.ToString());
      __sb.Append(",AttackRevivePoint: ");
      __sb.Append(AttackRevivePoint);
      __sb.Append(",DefendRevivePoint: ");
      __sb.Append(DefendRevivePoint);
      __sb.Append(",Re_type: ");
      __sb.Append(Re_type);
      __sb.Append(",Revive_gold: ");
      __sb.Append(Revive_gold);
      __sb.Append(",Count_down: ");
      __sb.Append(Count_down);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
