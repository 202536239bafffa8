/*
 * Assembles a full turnplate result: five integers, a list of TurnplateResourceResponse entries, a
 * TurnplateRankingResponse and a TurnplateRankingListResponse. For the nested fields, Read creates
 * fresh objects and passes them the same stream. Decoding therefore recurses through the ranking
 * list into its rows before it resumes here. Write mirrors that recursion and frames each nested
 * struct inside this struct's field. As in the other messages, every setter raises a flag in
 * __isset, and Write emits only flagged fields. Reference fields also need a non-null value.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TurnplateResponse : Thrift.Protocol.TBase
  {
    private int _id;
    /// <summary>
    /// The flag and the field name string in Write use this same spelling.
    /// </summary>
    private int _moeny_pond;
    private int _gold_pond;
    private int _money_consume;
    private int _gold_consume;
    /// <summary>
    /// Read replaces this list rather than merging into it.
    /// </summary>
    private System.Collections.Generic.List<TurnplateResourceResponse> _award;
    private TurnplateRankingResponse _money_award;
    /// <summary>
    /// Carries its own nested list and Last_msg, so this one field can hold a deep tree.
    /// </summary>
    private TurnplateRankingListResponse _turnplate_ranking;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Every setter flags its field even for 0 or null, and the flags decide what Write sends.
        __isset.id = true;
        this._id = value;
      }
    }

    public int Moeny_pond
    {
      get
      {
        return _moeny_pond;
      }
      set
      {
        __isset.moeny_pond = true;
        this._moeny_pond = value;
      }
    }

    public int Gold_pond
    {
      get
      {
        return _gold_pond;
      }
      set
      {
        __isset.gold_pond = true;
        this._gold_pond = value;
      }
    }

    public int Money_consume
    {
      get
      {
        return _money_consume;
      }
      set
      {
        __isset.money_consume = true;
        this._money_consume = value;
      }
    }

    public int Gold_consume
    {
      get
      {
        return _gold_consume;
      }
      set
      {
        __isset.gold_consume = true;
        this._gold_consume = value;
      }
    }

    public System.Collections.Generic.List<TurnplateResourceResponse> Award
    {
      get
      {
        return _award;
      }
      set
      {
        __isset.award = true;
        this._award = value;
      }
    }

    public TurnplateRankingResponse Money_award
    {
      get
      {
        return _money_award;
      }
      set
      {
        __isset.money_award = true;
        this._money_award = value;
      }
    }

    public TurnplateRankingListResponse Turnplate_ranking
    {
      get
      {
        return _turnplate_ranking;
      }
      set
      {
        __isset.turnplate_ranking = true;
        this._turnplate_ranking = value;
      }
    }


    /// <summary>
    /// Public, so clearing a flag directly suppresses that field in Write without resetting its
    /// value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool moeny_pond;
      public bool gold_pond;
      public bool money_consume;
      public bool gold_consume;
      public bool award;
      public bool money_award;
      public bool turnplate_ranking;
    }

    public TurnplateResponse() {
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
        // IDs 1 to 8 are recognised; field order on the wire is free, and a repeated ID overwrites
        // the earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Moeny_pond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold_pond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money_consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold_consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The header count drives the loop; each TurnplateResourceResponse.Read stops at
                // that element's own stop marker, leaving the stream at the next element.
                Award = new System.Collections.Generic.List<TurnplateResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  TurnplateResourceResponse _elem3;
                  _elem3 = new TurnplateResourceResponse();
                  _elem3.Read(iprot);
                  Award.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new object is made before reading, so an existing Money_award instance is never
              // reused.
              Money_award = new TurnplateRankingResponse();
              Money_award.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Decoding recurses here through the ranking list's rows and Last_msg before this
              // loop reads its next field header.
              Turnplate_ranking = new TurnplateRankingListResponse();
              Turnplate_ranking.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown fields are consumed without touching any property or flag.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TurnplateResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.moeny_pond) {
        // Read matches this field by ID 2 alone, so this name string does not affect decoding by
        // this class.
        field.Name = "moeny_pond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Moeny_pond);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold_pond) {
        field.Name = "gold_pond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold_pond);
        oprot.WriteFieldEnd();
      }
      if (__isset.money_consume) {
        field.Name = "money_consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money_consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold_consume) {
        field.Name = "gold_consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold_consume);
        oprot.WriteFieldEnd();
      }
      // Award needs both the flag and a non-null list; an empty list still writes a header with
      // count 0.
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header Count must match the entries written, so Award must not change during
          // Write, and its entries must be non-null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Award.Count));
          foreach (TurnplateResourceResponse _iter4 in Award)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Both nested structs follow the same rule: a flagged null is omitted.
      if (Money_award != null && __isset.money_award) {
        field.Name = "money_award";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        Money_award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Turnplate_ranking != null && __isset.turnplate_ranking) {
        field.Name = "turnplate_ranking";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        // Emits the full nested tree, including its own list and stop markers, inside field 8.
        Turnplate_ranking.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends Read's loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TurnplateResponse(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Moeny_pond: ");
      __sb.Append(Moeny_pond);
      __sb.Append(",Gold_pond: ");
      __sb.Append(Gold_pond);
      __sb.Append(",Money_consume: ");
      __sb.Append(Money_consume);
      __sb.Append(",Gold_consume: ");
      __sb.Append(Gold_consume);
      __sb.Append(",Award: ");
      // The list appends as its type name, or nothing when it is null; its entries are not
      // expanded.
      __sb.Append(Award);
      __sb.Append(",Money_award: ");
      // Nested structs expand through their own ToString, or print "<null>" when absent.
      __sb.Append(Money_award== null ? "<null>" : Money_award.ToString());
      __sb.Append(",Turnplate_ranking: ");
      __sb.Append(Turnplate_ranking== null ? "<null>" : Turnplate_ranking.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
