/*
 * Carries a player list, a fight log list, and a ranking, a score and a free fight count over
 * Thrift. It uses the same presence scheme as the other messages: setters mark flags in __isset,
 * Write emits flagged fields in ID order, and Read fills fields by ID until the stop marker. Both
 * lists are read into a fresh list, with each element reading its own struct from the stream;
 * Write does the reverse with a list header and each element's Write. Field IDs run 1 to 5 here,
 * so ranking is 3, while in the weed-out message without logs ranking is 2.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossServerKingsFightWeedOutResultResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<NewCrossWeedOutPlayerResponse> _playerList;
    /// <summary>
    /// Holds the fight log entries. Like PlayerList, it is stored by reference and counts as
    /// present only once it is assigned through its property.
    /// </summary>
    private System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> _listFightLog;
    private int _ranking;
    private int _score;
    private int _freeFightNum;

    public System.Collections.Generic.List<NewCrossWeedOutPlayerResponse> PlayerList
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

    public System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> ListFightLog
    {
      get
      {
        return _listFightLog;
      }
      set
      {
        __isset.listFightLog = true;
        this._listFightLog = value;
      }
    }

    public int Ranking
    {
      get
      {
        return _ranking;
      }
      set
      {
        __isset.ranking = true;
        this._ranking = value;
      }
    }

    public int Score
    {
      get
      {
        return _score;
      }
      set
      {
        __isset.score = true;
        this._score = value;
      }
    }

    public int FreeFightNum
    {
      get
      {
        return _freeFightNum;
      }
      set
      {
        __isset.freeFightNum = true;
        this._freeFightNum = value;
      }
    }


    /// <summary>
    /// Holds five presence flags, all false in a new instance. A received list's flag stays true
    /// even if the list arrived empty.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool playerList;
      public bool listFightLog;
      public bool ranking;
      public bool score;
      public bool freeFightNum;
    }

    public NewCrossServerKingsFightWeedOutResultResponse() {
    }

    /// <summary>
    /// Reads fields in any order. Fields absent from the stream keep their prior values, so a
    /// reused object can end up mixing old and new data.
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each read of field 1 starts a new list, so the previous list object is replaced
                // rather than cleared.
                PlayerList = new System.Collections.Generic.List<NewCrossWeedOutPlayerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  NewCrossWeedOutPlayerResponse _elem3;
                  _elem3 = new NewCrossWeedOutPlayerResponse();
                  _elem3.Read(iprot);
                  PlayerList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Follows the same pattern for the log list, with its own loop variables. Element
                // reads consume the stream in order, so the loop must finish before ReadListEnd.
                ListFightLog = new System.Collections.Generic.List<NewCrossServerKingsFightLogResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  NewCrossServerKingsFightLogResponse _elem6;
                  _elem6 = new NewCrossServerKingsFightLogResponse();
                  _elem6.Read(iprot);
                  ListFightLog.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Score = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FreeFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as a 6 from a sender with more fields, are skipped and do not end
          // the loop.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsFightWeedOutResultResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Lists are written only when they are both non-null and flagged. A flagged null list is
      // left out, and the reader sees it as absent.
      if (PlayerList != null && __isset.playerList) {
        field.Name = "playerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerList.Count));
          foreach (NewCrossWeedOutPlayerResponse _iter7 in PlayerList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ListFightLog != null && __isset.listFightLog) {
        field.Name = "listFightLog";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The declared count is taken from ListFightLog.Count before iterating. For three
          // entries, the header says 3 and is followed by three structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListFightLog.Count));
          foreach (NewCrossServerKingsFightLogResponse _iter8 in ListFightLog)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking) {
        field.Name = "ranking";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      if (__isset.freeFightNum) {
        field.Name = "freeFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FreeFightNum);
        oprot.WriteFieldEnd();
      }
      // Ends the field sequence so the reader's loop can stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both lists print through the list type's ToString rather than entry by entry. The numbers
    /// print even when their flags are unset.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossServerKingsFightWeedOutResultResponse(");
      __sb.Append("PlayerList: ");
      __sb.Append(PlayerList);
      __sb.Append(",ListFightLog: ");
      __sb.Append(ListFightLog);
      __sb.Append(",Ranking: ");
      __sb.Append(Ranking);
      __sb.Append(",Score: ");
      __sb.Append(Score);
      __sb.Append(",FreeFightNum: ");
      __sb.Append(FreeFightNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
