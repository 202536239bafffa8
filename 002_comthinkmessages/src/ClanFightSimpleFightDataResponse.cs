/*
 * Carries a record of twelve values: a nested seat record, an attacker id and a defend id, a
 * winner value, a kill count, start, end and max hp for each side, and a defender name string. It
 * moves this record over Thrift. Setters flag presence in __isset, Read fills properties through
 * them while walking tagged fields until Stop, and Write emits flagged fields in ascending ID
 * order, calling into the nested ClanFightSeatResponse for field 1. The hp values travel as
 * independent I32 fields, so nothing in this type links an end hp to its start or max.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightSimpleFightDataResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Only this member and _defendIdName are reference types. Write checks these two for null as
    /// well as for their flags, while the ints need only the flag.
    /// </summary>
    private ClanFightSeatResponse _fightSeat;
    private int _attackerId;
    /// <summary>
    /// Winner is stored as a plain int; this type does not compare it with AttackerId or DefendId.
    /// </summary>
    private int _winner;
    private int _defendId;
    private int _winnerKillNum;
    /// <summary>
    /// Start and end hp use IDs 6 to 9, and the max hp fields use 11 and 12, after the name's 10,
    /// so Write emits the max values after DefendIdName. Values are not checked against each other:
    /// for example, AttackerStartHp 500, AttackerEndHp 620 and AttackerMaxHp 600 round-trip
    /// unchanged.
    /// </summary>
    private int _attackerStartHp;
    private int _attackerEndHp;
    private int _defendStartHp;
    private int _defendEndHp;
    /// <summary>
    /// Assigning null flags this field, but Write omits it, so the receiver reads the field as
    /// absent and DefendIdName stays null there.
    /// </summary>
    private string _defendIdName;
    private int _attackerMaxHp;
    private int _defendMaxHp;

    public ClanFightSeatResponse FightSeat
    {
      get
      {
        return _fightSeat;
      }
      set
      {
        __isset.fightSeat = true;
        this._fightSeat = value;
      }
    }

    public int AttackerId
    {
      get
      {
        return _attackerId;
      }
      set
      {
        __isset.attackerId = true;
        this._attackerId = value;
      }
    }

    public int Winner
    {
      get
      {
        return _winner;
      }
      set
      {
        __isset.winner = true;
        this._winner = value;
      }
    }

    public int DefendId
    {
      get
      {
        return _defendId;
      }
      set
      {
        __isset.defendId = true;
        this._defendId = value;
      }
    }

    public int WinnerKillNum
    {
      get
      {
        return _winnerKillNum;
      }
      set
      {
        __isset.winnerKillNum = true;
        this._winnerKillNum = value;
      }
    }

    public int AttackerStartHp
    {
      get
      {
        return _attackerStartHp;
      }
      set
      {
        __isset.attackerStartHp = true;
        this._attackerStartHp = value;
      }
    }

    public int AttackerEndHp
    {
      get
      {
        return _attackerEndHp;
      }
      set
      {
        __isset.attackerEndHp = true;
        this._attackerEndHp = value;
      }
    }

    public int DefendStartHp
    {
      get
      {
        return _defendStartHp;
      }
      set
      {
        __isset.defendStartHp = true;
        this._defendStartHp = value;
      }
    }

    public int DefendEndHp
    {
      get
      {
        return _defendEndHp;
      }
      set
      {
        __isset.defendEndHp = true;
        this._defendEndHp = value;
      }
    }

    public string DefendIdName
    {
      get
      {
        return _defendIdName;
      }
      set
      {
        __isset.defendIdName = true;
        this._defendIdName = value;
      }
    }

    public int AttackerMaxHp
    {
      get
      {
        return _attackerMaxHp;
      }
      set
      {
        __isset.attackerMaxHp = true;
        this._attackerMaxHp = value;
      }
    }

    public int DefendMaxHp
    {
      get
      {
        return _defendMaxHp;
      }
      set
      {
        __isset.defendMaxHp = true;
        this._defendMaxHp = value;
      }
    }


    /// <summary>
    /// Twelve flags, one per field. Read sets them through the setters, so after a read they show
    /// which fields the message carried, plus any left over from earlier reads into the same
    /// instance.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fightSeat;
      public bool attackerId;
      public bool winner;
      public bool defendId;
      public bool winnerKillNum;
      public bool attackerStartHp;
      public bool attackerEndHp;
      public bool defendStartHp;
      public bool defendEndHp;
      public bool defendIdName;
      public bool attackerMaxHp;
      public bool defendMaxHp;
    }

    /// <summary>
    /// A new instance starts with every int at 0, both references null and every flag false, so a
    /// Write of a new instance emits only the Stop marker.
    /// </summary>
    public ClanFightSimpleFightDataResponse() {
    }

    /// <summary>
    /// Walks fields until Stop. Field 1 is accepted only as a struct, field 10 only as a string,
    /// and the rest only as I32; anything else is skipped and leaves its property unchanged.
    /// Because nothing is cleared beforehand, reusing one instance for two reads mixes values from
    /// both messages when the second omits fields.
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh seat record is created for each occurrence and assigned before it is read,
              // so FightSeat is flagged and non-null even if its Read throws.
              FightSeat = new ClanFightSeatResponse();
              FightSeat.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Winner = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinnerKillNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerStartHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerEndHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendStartHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendEndHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // Only a String-typed field 10 is read. For example, an I32 sent as field 10 is
            // skipped and DefendIdName keeps its previous value.
            if (field.Type == Thrift.Protocol.TType.String) {
              DefendIdName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerMaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendMaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for skipped fields too, so every ReadFieldBegin is closed before the next header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: an instance with AttackerId = 7, Winner = 7 and DefendIdName set writes fields 2, 3
    /// and 10 in that order, then Stop. A FightSeat that was never assigned is omitted.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightSimpleFightDataResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // FightSeat.Write writes the seat's own struct begin, its flagged fields and its Stop inside
      // field 1.
      if (FightSeat != null && __isset.fightSeat) {
        field.Name = "fightSeat";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        FightSeat.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerId) {
        field.Name = "attackerId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerId);
        oprot.WriteFieldEnd();
      }
      if (__isset.winner) {
        field.Name = "winner";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Winner);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendId) {
        field.Name = "defendId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendId);
        oprot.WriteFieldEnd();
      }
      if (__isset.winnerKillNum) {
        field.Name = "winnerKillNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinnerKillNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerStartHp) {
        field.Name = "attackerStartHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerStartHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerEndHp) {
        field.Name = "attackerEndHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerEndHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendStartHp) {
        field.Name = "defendStartHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendStartHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendEndHp) {
        field.Name = "defendEndHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendEndHp);
        oprot.WriteFieldEnd();
      }
      // The flag records that the setter ran, and the null test keeps out a name that was set to
      // null.
      if (DefendIdName != null && __isset.defendIdName) {
        field.Name = "defendIdName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DefendIdName);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerMaxHp) {
        field.Name = "attackerMaxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerMaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendMaxHp) {
        field.Name = "defendMaxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendMaxHp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Ints print their values whether flagged or not, and FightSeat prints &lt;null&gt; when
    /// absent. DefendIdName is appended directly, so a null name adds no text after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightSimpleFightDataResponse(");
      __sb.Append("FightSeat: ");
      __sb.Append(FightSeat== null ? "<null>" : FightSeat.ToString());
      __sb.Append(",AttackerId: ");
      __sb.Append(AttackerId);
      __sb.Append(",Winner: ");
      __sb.Append(Winner);
      __sb.Append(",DefendId: ");
      __sb.Append(DefendId);
      __sb.Append(",WinnerKillNum: ");
      __sb.Append(WinnerKillNum);
      __sb.Append(",AttackerStartHp: ");
      __sb.Append(AttackerStartHp);
      __sb.Append(",AttackerEndHp: ");
      __sb.Append(AttackerEndHp);
      __sb.Append(",DefendStartHp: ");
      __sb.Append(DefendStartHp);
      __sb.Append(",DefendEndHp: ");
      __sb.Append(DefendEndHp);
      __sb.Append(",DefendIdName: ");
      __sb.Append(DefendIdName);
      __sb.Append(",AttackerMaxHp: ");
      __sb.Append(AttackerMaxHp);
      __sb.Append(",DefendMaxHp: ");
      __sb.Append(DefendMaxHp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
