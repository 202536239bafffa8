/*
 * Carries a cross-server result envelope that bundles an integer Type, up to seven nested response
 * structs and two lists of fight-log entries, and moves it to and from the Thrift wire format.
 * Setters raise per-field flags in __isset. Write emits a field only when it is flagged and, for
 * reference types, also non-null. Read fills fields by ID, builds a fresh object for every nested
 * struct or list it meets and hands the stream to that object's own Read, so nesting recurses
 * through the child types. Nothing in this class ties Type to which nested fields are present.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossServerKingsResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Type is a plain I32 with no range check in this class; any int value is stored and sent.
    /// </summary>
    private int _type;
    /// <summary>
    /// The nested responses are held by reference and stay null until they are assigned or decoded.
    /// Whoever sets one shares that instance with this envelope.
    /// </summary>
    private NewCrossServerKingsFightResponse _newCrossServerKingsFightResponse;
    private NewCrossServerKingsFightWeedOutResponse _fightWeedOut;
    private NewCrossServerKingsFightWeedOutResultResponse _weeOutResult;
    private NewCrossFightResultConfirmResponse _fightResultConfirmResponse;
    private NewCrossRefreshFoeResponse _refreshFoeResponse;
    private NewCrossScoreRankResponse _scoreRankResponse;
    private NewCrossServerKingsFightTableListResponse _newCrossServerKingsFightTableResponse;
    /// <summary>
    /// Both lists hold the same element type. Each one is written under its own field ID, 9 or 10,
    /// so the two are told apart on the wire only by that ID.
    /// </summary>
    private System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> _listFightLog;
    private System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> _listAgainst;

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

    public NewCrossServerKingsFightResponse NewCrossServerKingsFightResponse
    {
      get
      {
        return _newCrossServerKingsFightResponse;
      }
      set
      {
        // The flag rises even when null is assigned. Write then leaves the field out because of
        // its null check, so a nulled field is not sent.
        __isset.newCrossServerKingsFightResponse = true;
        this._newCrossServerKingsFightResponse = value;
      }
    }

    public NewCrossServerKingsFightWeedOutResponse FightWeedOut
    {
      get
      {
        return _fightWeedOut;
      }
      set
      {
        __isset.fightWeedOut = true;
        this._fightWeedOut = value;
      }
    }

    public NewCrossServerKingsFightWeedOutResultResponse WeeOutResult
    {
      get
      {
        return _weeOutResult;
      }
      set
      {
        __isset.weeOutResult = true;
        this._weeOutResult = value;
      }
    }

    public NewCrossFightResultConfirmResponse FightResultConfirmResponse
    {
      get
      {
        return _fightResultConfirmResponse;
      }
      set
      {
        __isset.fightResultConfirmResponse = true;
        this._fightResultConfirmResponse = value;
      }
    }

    public NewCrossRefreshFoeResponse RefreshFoeResponse
    {
      get
      {
        return _refreshFoeResponse;
      }
      set
      {
        __isset.refreshFoeResponse = true;
        this._refreshFoeResponse = value;
      }
    }

    public NewCrossScoreRankResponse ScoreRankResponse
    {
      get
      {
        return _scoreRankResponse;
      }
      set
      {
        __isset.scoreRankResponse = true;
        this._scoreRankResponse = value;
      }
    }

    public NewCrossServerKingsFightTableListResponse NewCrossServerKingsFightTableResponse
    {
      get
      {
        return _newCrossServerKingsFightTableResponse;
      }
      set
      {
        __isset.newCrossServerKingsFightTableResponse = true;
        this._newCrossServerKingsFightTableResponse = value;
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

    public System.Collections.Generic.List<NewCrossServerKingsFightLogResponse> ListAgainst
    {
      get
      {
        return _listAgainst;
      }
      set
      {
        __isset.listAgainst = true;
        this._listAgainst = value;
      }
    }


    /// <summary>
    /// One flag per wire field, IDs 1 to 10 in declaration order. The flags are public, so clearing
    /// one suppresses that field on the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool newCrossServerKingsFightResponse;
      public bool fightWeedOut;
      public bool weeOutResult;
      public bool fightResultConfirmResponse;
      public bool refreshFoeResponse;
      public bool scoreRankResponse;
      public bool newCrossServerKingsFightTableResponse;
      public bool listFightLog;
      public bool listAgainst;
    }

    public NewCrossServerKingsResponse() {
    }

    /// <summary>
    /// Read keeps earlier values for fields that are absent from the message, because it never
    /// clears fields or flags first.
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
          // Field 1 is accepted only as an I32. Any other wire type is skipped, and Type keeps its
          // previous value.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A new child is created and assigned before its Read runs, so the flag is already
            // raised if the child's Read throws part way. The earlier child object is replaced,
            // not refilled.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              NewCrossServerKingsFightResponse = new NewCrossServerKingsFightResponse();
              NewCrossServerKingsFightResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              FightWeedOut = new NewCrossServerKingsFightWeedOutResponse();
              FightWeedOut.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              WeeOutResult = new NewCrossServerKingsFightWeedOutResultResponse();
              WeeOutResult.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              FightResultConfirmResponse = new NewCrossFightResultConfirmResponse();
              FightResultConfirmResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              RefreshFoeResponse = new NewCrossRefreshFoeResponse();
              RefreshFoeResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ScoreRankResponse = new NewCrossScoreRankResponse();
              ScoreRankResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              NewCrossServerKingsFightTableResponse = new NewCrossServerKingsFightTableListResponse();
              NewCrossServerKingsFightTableResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // A new list replaces any earlier one, so entries are never appended across two Read
            // calls on the same instance.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ListFightLog = new System.Collections.Generic.List<NewCrossServerKingsFightLogResponse>();
                // Only the element count from the list header is used; the header's element type
                // is not compared with Struct, and every element is read as a fight-log struct.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs exactly Count times. A header count of 0 leaves ListFightLog as an
                // empty list, not null, with its flag raised.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  NewCrossServerKingsFightLogResponse _elem3;
                  _elem3 = new NewCrossServerKingsFightLogResponse();
                  _elem3.Read(iprot);
                  ListFightLog.Add(_elem3);
                }
                // ReadListEnd closes the list before the outer ReadFieldEnd, and this pairing must
                // mirror the writer's WriteListBegin and WriteListEnd.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // Field 10 is decoded the same way as field 9 into its own new list, so the two lists
            // never share an instance.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ListAgainst = new System.Collections.Generic.List<NewCrossServerKingsFightLogResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  NewCrossServerKingsFightLogResponse _elem6;
                  _elem6 = new NewCrossServerKingsFightLogResponse();
                  _elem6.Read(iprot);
                  ListAgainst.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, nested structs and lists included, so extra
          // fields from a sender do not break parsing.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields are written in ID order 1 to 10. The stream for each nested struct comes from that
    /// child's own Write, called between WriteFieldBegin and WriteFieldEnd.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Type has no null case, so the flag alone decides. A Type set to 0 is still sent.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // A child is written only when it is non-null and flagged. A child whose own fields are all
      // unflagged still writes an empty struct, which is just its Stop marker.
      if (NewCrossServerKingsFightResponse != null && __isset.newCrossServerKingsFightResponse) {
        field.Name = "newCrossServerKingsFightResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        NewCrossServerKingsFightResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (FightWeedOut != null && __isset.fightWeedOut) {
        field.Name = "fightWeedOut";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        FightWeedOut.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (WeeOutResult != null && __isset.weeOutResult) {
        field.Name = "weeOutResult";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        WeeOutResult.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (FightResultConfirmResponse != null && __isset.fightResultConfirmResponse) {
        field.Name = "fightResultConfirmResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        FightResultConfirmResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RefreshFoeResponse != null && __isset.refreshFoeResponse) {
        field.Name = "refreshFoeResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        RefreshFoeResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ScoreRankResponse != null && __isset.scoreRankResponse) {
        field.Name = "scoreRankResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        ScoreRankResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (NewCrossServerKingsFightTableResponse != null && __isset.newCrossServerKingsFightTableResponse) {
        field.Name = "newCrossServerKingsFightTableResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        NewCrossServerKingsFightTableResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The list field is emitted when the list is non-null and flagged. An empty list is sent as
      // a header with count 0.
      if (ListFightLog != null && __isset.listFightLog) {
        field.Name = "listFightLog";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from ListFightLog.Count at this moment. For a list of 3, the
          // header says 3 and exactly three struct bodies follow, so the list must not change
          // while Write is running.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListFightLog.Count));
          foreach (NewCrossServerKingsFightLogResponse _iter7 in ListFightLog)
          {
            // Each element writes itself. A null entry in the list throws a NullReferenceException
            // here, after the header and any earlier elements have already gone out.
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ListAgainst != null && __isset.listAgainst) {
        field.Name = "listAgainst";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // Same layout as field 9, with the count taken from ListAgainst.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAgainst.Count));
          foreach (NewCrossServerKingsFightLogResponse _iter8 in ListAgainst)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends this struct only. Each nested child already wrote its own Stop inside
      // its Write.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Every member is printed whether or not it is flagged, and nested structs are expanded
    /// through their own ToString.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossServerKingsResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",NewCrossServerKingsFightResponse: ");
      // A null child prints as "<null>" instead of throwing.
      __sb.Append(NewCrossServerKingsFightResponse== null ? "<null>" : NewCrossServerKingsFightResponse.ToString());
      __sb.Append(",FightWeedOut: ");
      __sb.Append(FightWeedOut== null ? "<null>" : FightWeedOut.ToString());
      __sb.Append(",WeeOutResult: ");
      __sb.Append(WeeOutResult== null ? "<null>" : WeeOutResult.ToString());
      __sb.Append(",FightResultConfirmResponse: ");
      __sb.Append(FightResultConfirmResponse== null ? "<null>" : FightResultConfirmResponse.ToString());
      __sb.Append(",RefreshFoeResponse: ");
      __sb.Append(RefreshFoeResponse== null ? "<null>" : RefreshFoeResponse.ToString());
      __sb.Append(",ScoreRankResponse: ");
      __sb.Append(ScoreRankResponse== null ? "<null>" : ScoreRankResponse.ToString());
      __sb.Append(",NewCrossServerKingsFightTableResponse: ");
      __sb.Append(NewCrossServerKingsFightTableResponse== null ? "<null>" : NewCrossServerKingsFightTableResponse.ToString());
      __sb.Append(",ListFightLog: ");
      // A list is appended through the list object's own ToString, so its elements are not
      // expanded in this text. A null list appends nothing.
      __sb.Append(ListFightLog);
      __sb.Append(",ListAgainst: ");
      __sb.Append(ListAgainst);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
