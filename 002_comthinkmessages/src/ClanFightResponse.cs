/*
 * Holds one clan-fight message, made of two int values and up to nine optional nested records, and
 * moves it to and from a Thrift protocol. Each property setter records presence in the shared
 * __isset struct. Read fills properties through those setters as tagged fields arrive, and Write
 * checks the same flags to decide which fields to emit, so presence rather than value decides what
 * goes on the wire. Nested records are read and written by calling their own Read and Write on the
 * same protocol, so the whole tree streams through one TProtocol in one pass. ToString renders
 * every value for logging, whether flagged or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields hold values only; whether each counts as present is tracked separately in
    /// __isset, so a zero here may mean either unset or explicitly set to zero.
    /// </summary>
    private int _time_diff;
    private int _type;
    private ClanFightPlayerMoveResponse _playerMoveResponse;
    private ClanFightRankingListResponse _playerList;
    private ClanFightSimpleFightDataResponse _fightResponse;
    private ClanfightPointInsideResponse _clanfightPointInsideResponse;
    private ClanFightPlayerSelfResponse _clanFightPlayerSelfResponse;
    private ClanFightPlayerBuffListResponse _clanFightPlayerBuffListResponse;
    private ClanfightPointInsideAddPlayerResponse _clanfightPointInsideAddPlayerResponse;
    private ClanfightPartScoreResponse _clanfightPartScoreResponse;
    private ClanfightPlayerToWayResponse _clanfightPlayerToWayResponse;

    /// <summary>
    /// Assigning any value, zero included, marks the field present. For example, Time_diff = 0
    /// makes Write emit field 1 with value 0, whereas never assigning it leaves field 1 out
    /// entirely.
    /// </summary>
    public int Time_diff
    {
      get
      {
        return _time_diff;
      }
      set
      {
        __isset.time_diff = true;
        this._time_diff = value;
      }
    }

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

    /// <summary>
    /// Setting a nested record to null still marks it present, but Write also checks for null and
    /// skips it, so a null record never reaches the wire.
    /// </summary>
    public ClanFightPlayerMoveResponse PlayerMoveResponse
    {
      get
      {
        return _playerMoveResponse;
      }
      set
      {
        __isset.playerMoveResponse = true;
        this._playerMoveResponse = value;
      }
    }

    public ClanFightRankingListResponse PlayerList
    {
      get
      {
        return _playerList;
      }
      set
      {
        __isset.playerList = true;
        this._playerList = value;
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

    public ClanFightPlayerBuffListResponse ClanFightPlayerBuffListResponse
    {
      get
      {
        return _clanFightPlayerBuffListResponse;
      }
      set
      {
        __isset.clanFightPlayerBuffListResponse = true;
        this._clanFightPlayerBuffListResponse = value;
      }
    }

    public ClanfightPointInsideAddPlayerResponse ClanfightPointInsideAddPlayerResponse
    {
      get
      {
        return _clanfightPointInsideAddPlayerResponse;
      }
      set
      {
        __isset.clanfightPointInsideAddPlayerResponse = true;
        this._clanfightPointInsideAddPlayerResponse = value;
      }
    }

    public ClanfightPartScoreResponse ClanfightPartScoreResponse
    {
      get
      {
        return _clanfightPartScoreResponse;
      }
      set
      {
        __isset.clanfightPartScoreResponse = true;
        this._clanfightPartScoreResponse = value;
      }
    }

    public ClanfightPlayerToWayResponse ClanfightPlayerToWayResponse
    {
      get
      {
        return _clanfightPlayerToWayResponse;
      }
      set
      {
        __isset.clanfightPlayerToWayResponse = true;
        this._clanfightPlayerToWayResponse = value;
      }
    }


    /// <summary>
    /// Presence flags shared by the setters, Read and Write. A new instance starts with all of them
    /// false, so nothing but the Stop marker is written until a property is assigned. The struct is
    /// a public field, so callers can also clear a flag directly to keep a field out of the next
    /// Write without changing its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool time_diff;
      public bool type;
      public bool playerMoveResponse;
      public bool playerList;
      public bool fightResponse;
      public bool clanfightPointInsideResponse;
      public bool clanFightPlayerSelfResponse;
      public bool clanFightPlayerBuffListResponse;
      public bool clanfightPointInsideAddPlayerResponse;
      public bool clanfightPartScoreResponse;
      public bool clanfightPlayerToWayResponse;
    }

    public ClanFightResponse() {
    }

    /// <summary>
    /// Consumes one struct from iprot, reading field headers until the Stop marker. Each known ID
    /// is accepted only when its wire type matches; a mismatched type or an unknown ID is passed to
    /// TProtocolUtil.Skip, leaving the property and its flag untouched. Nothing is reset first, so
    /// reading into a reused instance keeps any value the stream does not mention, and a repeated
    /// ID overwrites the earlier value.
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
              // Going through the property rather than the backing field sets __isset.time_diff,
              // so a value read here will be written back out by Write.
              Time_diff = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new record is assigned before it is filled, so the property is flagged and
              // non-null even if the nested Read throws part way through.
              PlayerMoveResponse = new ClanFightPlayerMoveResponse();
              PlayerMoveResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PlayerList = new ClanFightRankingListResponse();
              PlayerList.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              FightResponse = new ClanFightSimpleFightDataResponse();
              FightResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanfightPointInsideResponse = new ClanfightPointInsideResponse();
              ClanfightPointInsideResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanFightPlayerSelfResponse = new ClanFightPlayerSelfResponse();
              ClanFightPlayerSelfResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanFightPlayerBuffListResponse = new ClanFightPlayerBuffListResponse();
              ClanFightPlayerBuffListResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanfightPointInsideAddPlayerResponse = new ClanfightPointInsideAddPlayerResponse();
              ClanfightPointInsideAddPlayerResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanfightPartScoreResponse = new ClanfightPartScoreResponse();
              ClanfightPartScoreResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanfightPlayerToWayResponse = new ClanfightPlayerToWayResponse();
              ClanfightPlayerToWayResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so that messages carrying fields beyond 11 still parse; their
          // content is dropped and is never emitted again by Write.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, skipped ones included, so each ReadFieldBegin is
        // closed before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, regardless of the order in which properties were set.
    /// Int fields need only their flag; record fields need the flag and a non-null value. Example:
    /// an instance with only Type = 3 and PlayerList assigned writes field 2 as I32, then field 4
    /// as a nested struct, then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Name, Type and ID are all reassigned before each
      // WriteFieldBegin, so no value carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.time_diff) {
        field.Name = "time_diff";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Time_diff);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed: with the flag alone, a null assigned through the setter would
      // reach PlayerMoveResponse.Write and throw a NullReferenceException.
      if (PlayerMoveResponse != null && __isset.playerMoveResponse) {
        field.Name = "playerMoveResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        // The nested record writes its own struct begin, its fields and its own Stop into the same
        // protocol, between this field's begin and end.
        PlayerMoveResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerList != null && __isset.playerList) {
        field.Name = "playerList";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        PlayerList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (FightResponse != null && __isset.fightResponse) {
        field.Name = "fightResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        FightResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanfightPointInsideResponse != null && __isset.clanfightPointInsideResponse) {
        field.Name = "clanfightPointInsideResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        ClanfightPointInsideResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanFightPlayerSelfResponse != null && __isset.clanFightPlayerSelfResponse) {
        field.Name = "clanFightPlayerSelfResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        ClanFightPlayerSelfResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanFightPlayerBuffListResponse != null && __isset.clanFightPlayerBuffListResponse) {
        field.Name = "clanFightPlayerBuffListResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        ClanFightPlayerBuffListResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanfightPointInsideAddPlayerResponse != null && __isset.clanfightPointInsideAddPlayerResponse) {
        field.Name = "clanfightPointInsideAddPlayerResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        ClanfightPointInsideAddPlayerResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanfightPartScoreResponse != null && __isset.clanfightPartScoreResponse) {
        field.Name = "clanfightPartScoreResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        ClanfightPartScoreResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanfightPlayerToWayResponse != null && __isset.clanfightPlayerToWayResponse) {
        field.Name = "clanfightPlayerToWayResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        ClanfightPlayerToWayResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read on the receiving side; without it the
      // reader would treat the following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike Write, this lists every member whatever its presence flag, so an unset int shows as 0
    /// and an unset or null record shows as &lt;null&gt;. Nested records contribute their own
    /// ToString text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightResponse(");
      __sb.Append("Time_diff: ");
      __sb.Append(Time_diff);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",PlayerMoveResponse: ");
      __sb.Append(PlayerMoveResponse== null ? "<null>" : PlayerMoveResponse.ToString());
      __sb.Append(",PlayerList: ");
      __sb.Append(PlayerList== null ? "<null>" : PlayerList.ToString());
      __sb.Append(",FightResponse: ");
      __sb.Append(FightResponse== null ? "<null>" : FightResponse.ToString());
      __sb.Append(",ClanfightPointInsideResponse: ");
      __sb.Append(ClanfightPointInsideResponse== null ? "<null>" : ClanfightPointInsideResponse.ToString());
      __sb.Append(",ClanFightPlayerSelfResponse: ");
      __sb.Append(ClanFightPlayerSelfResponse== null ? "<null>" : ClanFightPlayerSelfResponse.ToString());
      __sb.Append(",ClanFightPlayerBuffListResponse: ");
      __sb.Append(ClanFightPlayerBuffListResponse== null ? "<null>" : ClanFightPlayerBuffListResponse.ToString());
      __sb.Append(",ClanfightPointInsideAddPlayerResponse: ");
      __sb.Append(ClanfightPointInsideAddPlayerResponse== null ? "<null>" : ClanfightPointInsideAddPlayerResponse.ToString());
      __sb.Append(",ClanfightPartScoreResponse: ");
      __sb.Append(ClanfightPartScoreResponse== null ? "<null>" : ClanfightPartScoreResponse.ToString());
      __sb.Append(",ClanfightPlayerToWayResponse: ");
      __sb.Append(ClanfightPlayerToWayResponse== null ? "<null>" : ClanfightPlayerToWayResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
