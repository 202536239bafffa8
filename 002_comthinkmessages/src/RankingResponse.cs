/*
 * Carries a ranking result and converts it to and from a Thrift protocol. It holds the ranking id,
 * reward time, money and prestige awards with a message, a list of player entries, a list of fight
 * log entries and one CDTimeResponse. Setters mark __isset, and Read assigns through them, letting
 * each nested PlayerInfoResponse, RankingFightLogResponse and CDTimeResponse read itself from the
 * same protocol at the current position. Write mirrors that nesting in ascending field id order,
 * so nested structs and this loop share one stream cursor.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RankingResponse : Thrift.Protocol.TBase
  {
    private int _ranking_id;
    private int _rewards_time;
    /// <summary>
    /// Both award fields travel as I64; an I32-typed field 3 or 4 does not widen into these
    /// properties but is skipped.
    /// </summary>
    private long _award_money;
    private long _award_prestige;
    private string _award_msg;
    /// <summary>
    /// Null until set or read. Read always replaces it with a fresh list, so references taken
    /// before a Read keep the old entries.
    /// </summary>
    private System.Collections.Generic.List<PlayerInfoResponse> _playerList;
    private System.Collections.Generic.List<RankingFightLogResponse> _rankingFightList;
    /// <summary>
    /// A received CdTime is a new object built by Read. Setting null through the setter marks the
    /// field as set, yet Write still omits it.
    /// </summary>
    private CDTimeResponse _cdTime;

    public int Ranking_id
    {
      get
      {
        return _ranking_id;
      }
      set
      {
        __isset.ranking_id = true;
        this._ranking_id = value;
      }
    }

    public int Rewards_time
    {
      get
      {
        return _rewards_time;
      }
      set
      {
        __isset.rewards_time = true;
        this._rewards_time = value;
      }
    }

    public long Award_money
    {
      get
      {
        return _award_money;
      }
      set
      {
        __isset.award_money = true;
        this._award_money = value;
      }
    }

    public long Award_prestige
    {
      get
      {
        return _award_prestige;
      }
      set
      {
        __isset.award_prestige = true;
        this._award_prestige = value;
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

    public System.Collections.Generic.List<PlayerInfoResponse> PlayerList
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

    public System.Collections.Generic.List<RankingFightLogResponse> RankingFightList
    {
      get
      {
        return _rankingFightList;
      }
      set
      {
        __isset.rankingFightList = true;
        this._rankingFightList = value;
      }
    }

    public CDTimeResponse CdTime
    {
      get
      {
        return _cdTime;
      }
      set
      {
        __isset.cdTime = true;
        this._cdTime = value;
      }
    }


    /// <summary>
    /// One flag per field, all false after construction. ToString ignores them and prints defaults
    /// for absent fields.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool ranking_id;
      public bool rewards_time;
      public bool award_money;
      public bool award_prestige;
      public bool award_msg;
      public bool playerList;
      public bool rankingFightList;
      public bool cdTime;
    }

    public RankingResponse() {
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
              Ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Rewards_time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Award_money = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Award_prestige = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Award_msg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The count in the list header fixes how many PlayerInfoResponse structs are read.
                // For example, a header of 3 produces exactly three element Read calls before
                // ReadListEnd.
                PlayerList = new System.Collections.Generic.List<PlayerInfoResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PlayerInfoResponse _elem3;
                  _elem3 = new PlayerInfoResponse();
                  _elem3.Read(iprot);
                  PlayerList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each element's Read loops to its own Stop marker and skips unknown ids, so extra
                // fields in one entry are consumed inside that entry and do not shift the
                // following entries.
                RankingFightList = new System.Collections.Generic.List<RankingFightLogResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  RankingFightLogResponse _elem6;
                  _elem6 = new RankingFightLogResponse();
                  _elem6.Read(iprot);
                  RankingFightList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The object is assigned before its body is read, so the flag is set even when field
              // 8 arrives with no inner fields.
              CdTime = new CDTimeResponse();
              CdTime.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RankingResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.ranking_id) {
        field.Name = "ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.rewards_time) {
        field.Name = "rewards_time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Rewards_time);
        oprot.WriteFieldEnd();
      }
      if (__isset.award_money) {
        field.Name = "award_money";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Award_money);
        oprot.WriteFieldEnd();
      }
      // The field type is I64 regardless of the value's magnitude, matching the I64 check in case
      // 4 of Read.
      if (__isset.award_prestige) {
        field.Name = "award_prestige";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Award_prestige);
        oprot.WriteFieldEnd();
      }
      if (Award_msg != null && __isset.award_msg) {
        field.Name = "award_msg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award_msg);
        oprot.WriteFieldEnd();
      }
      // A non-null empty list is still written, with a header count of 0, so this class's Read
      // rebuilds it as an empty list with its flag set rather than leaving it null.
      if (PlayerList != null && __isset.playerList) {
        field.Name = "playerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // Count is taken before the loop, and the reader uses it to know how many structs
          // follow, so the list must not change while Write runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerList.Count));
          foreach (PlayerInfoResponse _iter7 in PlayerList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RankingFightList != null && __isset.rankingFightList) {
        field.Name = "rankingFightList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, RankingFightList.Count));
          foreach (RankingFightLogResponse _iter8 in RankingFightList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The nested struct is written by CdTime.Write between this field's begin and end, mirroring
      // case 8 of Read.
      if (CdTime != null && __isset.cdTime) {
        field.Name = "cdTime";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        CdTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RankingResponse(");
      __sb.Append("Ranking_id: ");
      __sb.Append(Ranking_id);
      __sb.Append(",Rewards_time: ");
      __sb.Append(Rewards_time);
      __sb.Append(",Award_money: ");
      __sb.Append(Award_money);
      __sb.Append(",Award_prestige: ");
      __sb.Append(Award_prestige);
      __sb.Append(",Award_msg: ");
      __sb.Append(Award_msg);
      __sb.Append(",PlayerList: ");
      // Lists print as their type name, not their contents, while CdTime prints through its own
      // ToString or as <null>.
      __sb.Append(PlayerList);
      __sb.Append(",RankingFightList: ");
      __sb.Append(RankingFightList);
      __sb.Append(",CdTime: ");
      __sb.Append(CdTime== null ? "<null>" : CdTime.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
