/*
 * Gathers nine fields into one Thrift struct: strings Title, Fight_times and NextGameMsg, two
 * 64-bit values NextGameTime and NextActiviTime, a nested NewCrossWeedOutPlayerResponse in
 * KingUser, and three lists of struct entries. Every setter raises its flag in __isset, and Write
 * emits fields 1 to 9 in ID order, skipping those unflagged or, for reference types, null. Read
 * matches each incoming field by ID and expected wire type, hands list elements and KingUser to
 * their own Read methods, and skips everything else. Fields absent from the stream keep their
 * earlier values and flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossServerKingsFightTableListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Wire field 1, a string; fields 4 and 5 are strings too and follow the same rule in Write of
    /// needing both a flag and a non-null value.
    /// </summary>
    private string _title;
    /// <summary>
    /// Wire field 2; Write passes "konckoutMatch" as its field name, spelled exactly as here.
    /// </summary>
    private System.Collections.Generic.List<NewCrossServerFightKonckoutMatchResponse> _konckoutMatch;
    private System.Collections.Generic.List<NewCrossServerKingsFightTableResponse> _listTable;
    private string _fight_times;
    private string _nextGameMsg;
    /// <summary>
    /// Field 6, an I64; both long fields are written whenever flagged, even with a value of 0.
    /// </summary>
    private long _nextGameTime;
    /// <summary>
    /// Field 7, the only nested struct in this type; ToString prints &lt;null&gt; for it when
    /// unset.
    /// </summary>
    private NewCrossWeedOutPlayerResponse _kingUser;
    private long _nextActiviTime;
    private System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> _championListFightLog;

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        // Flagging happens on every assignment, including null, so the null checks in Write are
        // what keep unset references out.
        __isset.title = true;
        this._title = value;
      }
    }

    public System.Collections.Generic.List<NewCrossServerFightKonckoutMatchResponse> KonckoutMatch
    {
      get
      {
        return _konckoutMatch;
      }
      set
      {
        __isset.konckoutMatch = true;
        this._konckoutMatch = value;
      }
    }

    public System.Collections.Generic.List<NewCrossServerKingsFightTableResponse> ListTable
    {
      get
      {
        return _listTable;
      }
      set
      {
        __isset.listTable = true;
        this._listTable = value;
      }
    }

    public string Fight_times
    {
      get
      {
        return _fight_times;
      }
      set
      {
        __isset.fight_times = true;
        this._fight_times = value;
      }
    }

    public string NextGameMsg
    {
      get
      {
        return _nextGameMsg;
      }
      set
      {
        __isset.nextGameMsg = true;
        this._nextGameMsg = value;
      }
    }

    public long NextGameTime
    {
      get
      {
        return _nextGameTime;
      }
      set
      {
        __isset.nextGameTime = true;
        this._nextGameTime = value;
      }
    }

    public NewCrossWeedOutPlayerResponse KingUser
    {
      get
      {
        return _kingUser;
      }
      set
      {
        __isset.kingUser = true;
        this._kingUser = value;
      }
    }

    public long NextActiviTime
    {
      get
      {
        return _nextActiviTime;
      }
      set
      {
        __isset.nextActiviTime = true;
        this._nextActiviTime = value;
      }
    }

    public System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> ChampionListFightLog
    {
      get
      {
        return _championListFightLog;
      }
      set
      {
        __isset.championListFightLog = true;
        this._championListFightLog = value;
      }
    }


    /// <summary>
    /// Flags are independent per field; clearing one, such as __isset.kingUser = false, drops that
    /// field from Write while the value stays in memory.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool title;
      public bool konckoutMatch;
      public bool listTable;
      public bool fight_times;
      public bool nextGameMsg;
      public bool nextGameTime;
      public bool kingUser;
      public bool nextActiviTime;
      public bool championListFightLog;
    }

    public NewCrossServerKingsFightTableListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration handles exactly one field; Stop ends this struct, and whatever follows in
        // the stream belongs to the enclosing data.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Title = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces the previous one, and the loop reads exactly as many
                // NewCrossServerFightKonckoutMatchResponse entries as the header count states.
                KonckoutMatch = new System.Collections.Generic.List<NewCrossServerFightKonckoutMatchResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  NewCrossServerFightKonckoutMatchResponse _elem3;
                  _elem3 = new NewCrossServerFightKonckoutMatchResponse();
                  _elem3.Read(iprot);
                  KonckoutMatch.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Same pattern for field 3; with a header count of 4, four
                // NewCrossServerKingsFightTableResponse entries are read and appended in stream
                // order.
                ListTable = new System.Collections.Generic.List<NewCrossServerKingsFightTableResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  NewCrossServerKingsFightTableResponse _elem6;
                  _elem6 = new NewCrossServerKingsFightTableResponse();
                  _elem6.Read(iprot);
                  ListTable.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_times = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              NextGameMsg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // The 64-bit fields must arrive as I64; an I32 under ID 6 or 8 is skipped rather than
            // widened, so NextGameTime keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I64) {
              NextGameTime = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // KingUser is replaced by a new instance before its fields are read, so nothing from
              // an earlier KingUser carries over.
              KingUser = new NewCrossWeedOutPlayerResponse();
              KingUser.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I64) {
              NextActiviTime = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Field 9 is the third list; like the others, a count of 0 yields an empty,
                // non-null list.
                ChampionListFightLog = new System.Collections.Generic.List<NewCrossServerKingsFightLogResponse>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  NewCrossServerKingsFightLogResponse _elem9;
                  _elem9 = new NewCrossServerKingsFightLogResponse();
                  _elem9.Read(iprot);
                  ChampionListFightLog.Add(_elem9);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsFightTableListResponse");
      oprot.WriteStructBegin(struc);
      // The same TField is refilled for each of the nine fields, so every branch sets Name, Type
      // and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: a Title set to null leaves __isset.title true, yet no field 1 is written, and a
      // reader then leaves its own Title untouched.
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (KonckoutMatch != null && __isset.konckoutMatch) {
        field.Name = "konckoutMatch";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The list header records Struct elements and the current Count, which must equal the
          // number of element writes that follow; each element must be non-null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KonckoutMatch.Count));
          foreach (NewCrossServerFightKonckoutMatchResponse _iter10 in KonckoutMatch)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ListTable != null && __isset.listTable) {
        field.Name = "listTable";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListTable.Count));
          foreach (NewCrossServerKingsFightTableResponse _iter11 in ListTable)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Fight_times != null && __isset.fight_times) {
        field.Name = "fight_times";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_times);
        oprot.WriteFieldEnd();
      }
      if (NextGameMsg != null && __isset.nextGameMsg) {
        field.Name = "nextGameMsg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NextGameMsg);
        oprot.WriteFieldEnd();
      }
      // Long fields have no null state, so only the flag decides; NextGameTime = 0, once assigned,
      // is written as 0.
      if (__isset.nextGameTime) {
        field.Name = "nextGameTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(NextGameTime);
        oprot.WriteFieldEnd();
      }
      // KingUser writes its own struct begin, fields and Stop inside this field, nesting one
      // struct within another.
      if (KingUser != null && __isset.kingUser) {
        field.Name = "kingUser";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        KingUser.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextActiviTime) {
        field.Name = "nextActiviTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(NextActiviTime);
        oprot.WriteFieldEnd();
      }
      // This is the last field written; WriteFieldStop follows and closes the struct, so a
      // reader's loop ends here.
      if (ChampionListFightLog != null && __isset.championListFightLog) {
        field.Name = "championListFightLog";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ChampionListFightLog.Count));
          foreach (NewCrossServerKingsFightLogResponse _iter12 in ChampionListFightLog)
          {
            _iter12.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossServerKingsFightTableListResponse(");
      __sb.Append("Title: ");
      // String and list values go through Append, so null appends nothing and lists show
      // List.ToString output rather than their entries.
      __sb.Append(Title);
      __sb.Append(",KonckoutMatch: ");
      __sb.Append(KonckoutMatch);
      __sb.Append(",ListTable: ");
      __sb.Append(ListTable);
      __sb.Append(",Fight_times: ");
      __sb.Append(Fight_times);
      __sb.Append(",NextGameMsg: ");
      __sb.Append(NextGameMsg);
      __sb.Append(",NextGameTime: ");
      __sb.Append(NextGameTime);
      __sb.Append(",KingUser: ");
      // Only the nested struct is null-guarded with an explicit <null> placeholder.
      __sb.Append(KingUser== null ? "<null>" : KingUser.ToString());
      __sb.Append(",NextActiviTime: ");
      __sb.Append(NextActiviTime);
      __sb.Append(",ChampionListFightLog: ");
      __sb.Append(ChampionListFightLog);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
