/*
 * Carries a second clan-fight message shape, an int Type plus up to five optional nested records,
 * and moves it over a Thrift protocol in the same way: setters raise __isset flags, Read fills
 * properties through those setters, and Write emits only flagged, non-null members in ID order.
 * Its field IDs are numbered independently of ClanFightResponse. The fight record is ID 2 here but
 * ID 5 there, so bytes written by one type would land in the wrong properties if read as the
 * other. FightResponse and MonsterFightResponse share the ClanFightSimpleFightDataResponse type
 * and are told apart only by their IDs, 2 and 4.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightResponse2 : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Type is written as a plain I32 whenever its flag is set; any value, including 0 or a
    /// negative number, is emitted unchanged.
    /// </summary>
    private int _type;
    private ClanFightSimpleFightDataResponse _fightResponse;
    private ClanfightPointInsideResponse _clanfightPointInsideResponse;
    /// <summary>
    /// Same record type as _fightResponse. Only the field ID tells them apart on the wire, so
    /// swapping IDs 2 and 4 in Read or Write would swap the two fights.
    /// </summary>
    private ClanFightSimpleFightDataResponse _monsterFightResponse;
    private ClanFightPointPeopleListResponse _pointPeopleList;
    private ClanFightEndAwardResponse _endAward;

    public int Type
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

    public ClanFightSimpleFightDataResponse FightResponse
    {
      get
      {
        return _fightResponse;
      }
      set
      {
        __isset.fightResponse = true;
        this._fightResponse = value;
      }
    }

    public ClanfightPointInsideResponse ClanfightPointInsideResponse
    {
      get
      {
        return _clanfightPointInsideResponse;
      }
      set
      {
        __isset.clanfightPointInsideResponse = true;
        this._clanfightPointInsideResponse = value;
      }
    }

    public ClanFightSimpleFightDataResponse MonsterFightResponse
    {
      get
      {
        return _monsterFightResponse;
      }
      set
      {
        __isset.monsterFightResponse = true;
        this._monsterFightResponse = value;
      }
    }

    public ClanFightPointPeopleListResponse PointPeopleList
    {
      get
      {
        return _pointPeopleList;
      }
      set
      {
        __isset.pointPeopleList = true;
        this._pointPeopleList = value;
      }
    }

    public ClanFightEndAwardResponse EndAward
    {
      get
      {
        return _endAward;
      }
      set
      {
        __isset.endAward = true;
        this._endAward = value;
      }
    }


    /// <summary>
    /// Flags start false, and a field is written only after its setter has run. Reading into a
    /// reused instance leaves flags from earlier reads set.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool fightResponse;
      public bool clanfightPointInsideResponse;
      public bool monsterFightResponse;
      public bool pointPeopleList;
      public bool endAward;
    }

    public ClanFightResponse2() {
    }

    /// <summary>
    /// Same loop as the other messages: read headers until Stop, check the type for each ID, skip
    /// anything unexpected, and call ReadFieldEnd after each field. A repeated ID replaces the
    /// earlier record with a freshly read one.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              FightResponse = new ClanFightSimpleFightDataResponse();
              FightResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanfightPointInsideResponse = new ClanfightPointInsideResponse();
              ClanfightPointInsideResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh instance is created for each occurrence rather than being shared with
              // FightResponse, so filling one fight never alters the other.
              MonsterFightResponse = new ClanFightSimpleFightDataResponse();
              MonsterFightResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PointPeopleList = new ClanFightPointPeopleListResponse();
              PointPeopleList.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              EndAward = new ClanFightEndAwardResponse();
              EndAward.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 6 are skipped here, including ones that carry meaning in ClanFightResponse.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: with Type = 1 and EndAward set and everything else unset, this writes field 1 as
    /// I32, field 6 as a struct, then Stop. A MonsterFightResponse set to null is omitted despite
    /// its flag.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightResponse2");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // FightResponse.Write nests a complete struct, with its own Stop marker, inside field 2.
      if (FightResponse != null && __isset.fightResponse) {
        field.Name = "fightResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        FightResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanfightPointInsideResponse != null && __isset.clanfightPointInsideResponse) {
        field.Name = "clanfightPointInsideResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        ClanfightPointInsideResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (MonsterFightResponse != null && __isset.monsterFightResponse) {
        field.Name = "monsterFightResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        MonsterFightResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PointPeopleList != null && __isset.pointPeopleList) {
        field.Name = "pointPeopleList";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        PointPeopleList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EndAward != null && __isset.endAward) {
        field.Name = "endAward";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        EndAward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // This Stop closes only this struct. When the message is nested inside another, the outer
      // struct's fields resume after it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all six members whatever their flags, so an unset Type shows 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightResponse2(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",FightResponse: ");
      __sb.Append(FightResponse== null ? "<null>" : FightResponse.ToString());
      __sb.Append(",ClanfightPointInsideResponse: ");
      __sb.Append(ClanfightPointInsideResponse== null ? "<null>" : ClanfightPointInsideResponse.ToString());
      __sb.Append(",MonsterFightResponse: ");
      __sb.Append(MonsterFightResponse== null ? "<null>" : MonsterFightResponse.ToString());
      __sb.Append(",PointPeopleList: ");
      __sb.Append(PointPeopleList== null ? "<null>" : PointPeopleList.ToString());
      __sb.Append(",EndAward: ");
      __sb.Append(EndAward== null ? "<null>" : EndAward.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
