/*
 * Bundles the outcome of an expedition fight: a failure award and a win award as nested
 * ResourceResponse structs, a list of ExpeditionRankingResponse entries, and the caller's own
 * ranking entry. Setters flag each field in __isset, and Write emits a field only when it is
 * flagged and non-null. Read and Write hand nested structs to their own Read and Write on the same
 * protocol, so each nested value is consumed or produced in place inside this struct's field.
 * Fields missing from the stream keep their previous values.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExpeditionFightResultResponse : Thrift.Protocol.TBase
  {
    private ResourceResponse _fail_award;
    private System.Collections.Generic.List<ExpeditionRankingResponse> _fight_ranking;
    private ExpeditionRankingResponse _self_ranking;
    private ResourceResponse _win_award;

    public ResourceResponse Fail_award
    {
      get
      {
        return _fail_award;
      }
      set
      {
        // Assigning null still sets the flag; Write's null test is what keeps a null award from
        // being serialized.
        __isset.fail_award = true;
        this._fail_award = value;
      }
    }

    public System.Collections.Generic.List<ExpeditionRankingResponse> Fight_ranking
    {
      get
      {
        return _fight_ranking;
      }
      set
      {
        __isset.fight_ranking = true;
        this._fight_ranking = value;
      }
    }

    public ExpeditionRankingResponse Self_ranking
    {
      get
      {
        return _self_ranking;
      }
      set
      {
        __isset.self_ranking = true;
        this._self_ranking = value;
      }
    }

    public ResourceResponse Win_award
    {
      get
      {
        return _win_award;
      }
      set
      {
        __isset.win_award = true;
        this._win_award = value;
      }
    }


    /// <summary>
    /// Flags start false, so a new object writes only the stop marker until some property is
    /// assigned.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fail_award;
      public bool fight_ranking;
      public bool self_ranking;
      public bool win_award;
    }

    public ExpeditionFightResultResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new ResourceResponse is created before reading, so a decoded award never shares
              // an instance with a previously held one.
              Fail_award = new ResourceResponse();
              Fail_award.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each occurrence of field 2 starts a new list whose length comes from the list
                // header; with a count of 3 the loop reads exactly three nested ranking structs.
                Fight_ranking = new System.Collections.Generic.List<ExpeditionRankingResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ExpeditionRankingResponse _elem3;
                  _elem3 = new ExpeditionRankingResponse();
                  // Each element reads its own struct begin, fields and stop marker from the
                  // shared stream before the next element starts.
                  _elem3.Read(iprot);
                  Fight_ranking.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Self_ranking = new ExpeditionRankingResponse();
              Self_ranking.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Win_award = new ResourceResponse();
              Win_award.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExpeditionFightResultResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are emitted in ascending ID order, 1 to 4, though Read accepts them in any order.
      if (Fail_award != null && __isset.fail_award) {
        field.Name = "fail_award";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Fail_award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Fight_ranking != null && __isset.fight_ranking) {
        field.Name = "fight_ranking";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares the element type as Struct and the count from
          // Fight_ranking.Count, which must match the number of Write calls that follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Fight_ranking.Count));
          foreach (ExpeditionRankingResponse _iter4 in Fight_ranking)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Self_ranking != null && __isset.self_ranking) {
        field.Name = "self_ranking";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Self_ranking.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Win_award != null && __isset.win_award) {
        field.Name = "win_award";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Win_award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExpeditionFightResultResponse(");
      __sb.Append("Fail_award: ");
      // Nested structs print as "<null>" when absent, while the ranking list is appended as an
      // object and shows the list's own ToString text.
      __sb.Append(Fail_award== null ? "<null>" : Fail_award.ToString());
      __sb.Append(",Fight_ranking: ");
      __sb.Append(Fight_ranking);
      __sb.Append(",Self_ranking: ");
      __sb.Append(Self_ranking== null ? "<null>" : Self_ranking.ToString());
      __sb.Append(",Win_award: ");
      __sb.Append(Win_award== null ? "<null>" : Win_award.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
