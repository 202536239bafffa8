/*
 * Carries four numeric values and a list of ranking entries as a Thrift struct under field IDs 1
 * to 5. The list is the only nested part. Read builds a new list and has each
 * BossFightRankingResponse read itself from the same protocol. Write emits a list header with the
 * element count, then asks each element to write itself. Setters track presence in __isset, and
 * Write sends only flagged fields; the list must also be non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightResponse : Thrift.Protocol.TBase
  {
    private int _boss_hp;
    private int _playerNum;
    private int _harm;
    private double _harm_percent;
    private System.Collections.Generic.List<BossFightRankingResponse> _ranking;

    public int Boss_hp
    {
      get
      {
        return _boss_hp;
      }
      set
      {
        __isset.boss_hp = true;
        this._boss_hp = value;
      }
    }

    public int PlayerNum
    {
      get
      {
        return _playerNum;
      }
      set
      {
        __isset.playerNum = true;
        this._playerNum = value;
      }
    }

    public int Harm
    {
      get
      {
        return _harm;
      }
      set
      {
        __isset.harm = true;
        this._harm = value;
      }
    }

    public double Harm_percent
    {
      get
      {
        return _harm_percent;
      }
      set
      {
        __isset.harm_percent = true;
        this._harm_percent = value;
      }
    }

    /// <summary>
    /// The setter stores the given list reference itself. Later Add or Remove calls on that list
    /// change what Write sends and which count it announces.
    /// </summary>
    public System.Collections.Generic.List<BossFightRankingResponse> Ranking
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


    /// <summary>
    /// The four numeric fields are gated by these flags alone. A value that was never assigned is
    /// omitted instead of being sent as 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool boss_hp;
      public bool playerNum;
      public bool harm;
      public bool harm_percent;
      public bool ranking;
    }

    public BossFightResponse() {
    }

    /// <summary>
    /// Fields may arrive in any order, and each is handled by the case for its ID. Flags from
    /// earlier reads are not cleared.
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
              Boss_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Harm = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Double) {
              Harm_percent = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so a second list field discards the first
                // one's entries instead of appending to them.
                Ranking = new System.Collections.Generic.List<BossFightRankingResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs for the count in the list header. With a count of 0, Ranking ends
                // up as an empty list that is still flagged present.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  BossFightRankingResponse _elem3;
                  _elem3 = new BossFightRankingResponse();
                  // Each element consumes its own fields up to its stop marker, which leaves the
                  // protocol at the next element or at the list end.
                  _elem3.Read(iprot);
                  Ranking.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.boss_hp) {
        field.Name = "boss_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Boss_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerNum) {
        field.Name = "playerNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.harm) {
        field.Name = "harm";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Harm);
        oprot.WriteFieldEnd();
      }
      if (__isset.harm_percent) {
        field.Name = "harm_percent";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Harm_percent);
        oprot.WriteFieldEnd();
      }
      // A null Ranking is skipped even when flagged, but an empty list is written as a header with
      // count 0.
      if (Ranking != null && __isset.ranking) {
        field.Name = "ranking";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The count in the header comes from Ranking.Count before iterating. The list must not
          // change during Write: foreach would throw, and the header would no longer match the
          // elements written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Ranking.Count));
          foreach (BossFightRankingResponse _iter4 in Ranking)
          {
            // Elements must be non-null, because Write is called on each one directly.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightResponse(");
      __sb.Append("Boss_hp: ");
      __sb.Append(Boss_hp);
      __sb.Append(",PlayerNum: ");
      __sb.Append(PlayerNum);
      __sb.Append(",Harm: ");
      __sb.Append(Harm);
      __sb.Append(",Harm_percent: ");
      __sb.Append(Harm_percent);
      __sb.Append(",Ranking: ");
      // The list is passed to Append as a single object, so the elements' own ToString is not
      // called.
      __sb.Append(Ranking);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
