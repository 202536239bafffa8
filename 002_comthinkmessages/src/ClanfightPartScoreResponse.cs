/*
 * Holds a clan-fight score snapshot of eighteen optional values and moves it over a Thrift
 * protocol. Each property setter records presence in __isset. Write emits only the present fields,
 * in ascending ID order from 1 to 18. Read fills the object back through those same setters, so
 * every field it accepts is marked present. String fields must also be non-null to be written,
 * while int fields are written whenever they are flagged, including when they are zero. ToString
 * lists every value whatever its presence.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanfightPartScoreResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Assigning these backing fields directly bypasses the presence flag, so Write would leave out
    /// a value stored that way.
    /// </summary>
    private string _attackMaxKillNumName;
    private int _attackMaxKillNum;
    private string _defendMaxKillNumName;
    private int _defendMaxKillNum;
    /// <summary>
    /// Energy, contribute and score values are plain 32-bit ints with no range checks, so any int,
    /// including a negative one, passes through Read and Write unchanged.
    /// </summary>
    private int _attackEnergy;
    private int _defendEnergy;
    private int _attackContribute;
    private int _defendContribute;
    private int _attackScore;
    private int _defendScore;
    /// <summary>
    /// The two money values travel as fields 11 and 12, under the wire names win_money and
    /// draw_money.
    /// </summary>
    private int _win_money;
    private int _draw_money;
    private int _contribute;
    /// <summary>
    /// ScoreSource is the only string among the later fields and, like the other two strings, is
    /// written only when it is non-null.
    /// </summary>
    private string _scoreSource;
    /// <summary>
    /// The four HP values are independent ints; no code here checks that AttackHp stays within
    /// AttackMaxHp or that any of them is non-negative.
    /// </summary>
    private int _attackHp;
    private int _attackMaxHp;
    private int _defendHp;
    private int _defendMaxHp;

    public string AttackMaxKillNumName
    {
      get
      {
        return _attackMaxKillNumName;
      }
      set
      {
        // Presence is marked even when null is assigned, but Write also tests for null, so a null
        // name is still left out.
        __isset.attackMaxKillNumName = true;
        this._attackMaxKillNumName = value;
      }
    }

    public int AttackMaxKillNum
    {
      get
      {
        return _attackMaxKillNum;
      }
      set
      {
        // Every assignment sets the flag, so AttackMaxKillNum = 0 is written as an explicit 0
        // rather than omitted.
        __isset.attackMaxKillNum = true;
        this._attackMaxKillNum = value;
      }
    }

    public string DefendMaxKillNumName
    {
      get
      {
        return _defendMaxKillNumName;
      }
      set
      {
        __isset.defendMaxKillNumName = true;
        this._defendMaxKillNumName = value;
      }
    }

    public int DefendMaxKillNum
    {
      get
      {
        return _defendMaxKillNum;
      }
      set
      {
        __isset.defendMaxKillNum = true;
        this._defendMaxKillNum = value;
      }
    }

    public int AttackEnergy
    {
      get
      {
        return _attackEnergy;
      }
      set
      {
        __isset.attackEnergy = true;
        this._attackEnergy = value;
      }
    }

    public int DefendEnergy
    {
      get
      {
        return _defendEnergy;
      }
      set
      {
        __isset.defendEnergy = true;
        this._defendEnergy = value;
      }
    }

    public int AttackContribute
    {
      get
      {
        return _attackContribute;
      }
      set
      {
        __isset.attackContribute = true;
        this._attackContribute = value;
      }
    }

    public int DefendContribute
    {
      get
      {
        return _defendContribute;
      }
      set
      {
        __isset.defendContribute = true;
        this._defendContribute = value;
      }
    }

    public int AttackScore
    {
      get
      {
        return _attackScore;
      }
      set
      {
        __isset.attackScore = true;
        this._attackScore = value;
      }
    }

    public int DefendScore
    {
      get
      {
        return _defendScore;
      }
      set
      {
        __isset.defendScore = true;
        this._defendScore = value;
      }
    }

    public int Win_money
    {
      get
      {
        return _win_money;
      }
      set
      {
        __isset.win_money = true;
        this._win_money = value;
      }
    }

    public int Draw_money
    {
      get
      {
        return _draw_money;
      }
      set
      {
        __isset.draw_money = true;
        this._draw_money = value;
      }
    }

    public int Contribute
    {
      get
      {
        return _contribute;
      }
      set
      {
        __isset.contribute = true;
        this._contribute = value;
      }
    }

    public string ScoreSource
    {
      get
      {
        return _scoreSource;
      }
      set
      {
        __isset.scoreSource = true;
        this._scoreSource = value;
      }
    }

    public int AttackHp
    {
      get
      {
        return _attackHp;
      }
      set
      {
        __isset.attackHp = true;
        this._attackHp = value;
      }
    }

    public int AttackMaxHp
    {
      get
      {
        return _attackMaxHp;
      }
      set
      {
        __isset.attackMaxHp = true;
        this._attackMaxHp = value;
      }
    }

    public int DefendHp
    {
      get
      {
        return _defendHp;
      }
      set
      {
        __isset.defendHp = true;
        this._defendHp = value;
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
    /// This field is public and mutable. A caller can clear a flag to drop a field from the next
    /// Write without touching its value, or set one to send the current value. Within this class
    /// flags are only ever set to true, by the setters and by Read through them; nothing here
    /// resets them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attackMaxKillNumName;
      public bool attackMaxKillNum;
      public bool defendMaxKillNumName;
      public bool defendMaxKillNum;
      public bool attackEnergy;
      public bool defendEnergy;
      public bool attackContribute;
      public bool defendContribute;
      public bool attackScore;
      public bool defendScore;
      public bool win_money;
      public bool draw_money;
      public bool contribute;
      public bool scoreSource;
      public bool attackHp;
      public bool attackMaxHp;
      public bool defendHp;
      public bool defendMaxHp;
    }

    /// <summary>
    /// A new instance starts with null strings, zero ints and every flag false, so writing it
    /// produces an empty struct that holds only the stop marker.
    /// </summary>
    public ClanfightPartScoreResponse() {
    }

    /// <summary>
    /// Reads fields until the Stop marker, choosing the target by field ID. A field is stored only
    /// when its wire type matches the expected one. Otherwise, and for any unknown ID,
    /// TProtocolUtil.Skip consumes its bytes so the stream stays aligned for the next field. Fields
    /// missing from the input keep whatever value and flag this instance already had, so stale
    /// values carry over if an instance is reused for a second Read.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct; ReadFieldEnd is not called for it, which matches Write ending with
        // WriteFieldStop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Example: if field 1 arrives as I32 instead of String, it is skipped and
            // AttackMaxKillNumName and its flag stay as they were.
            if (field.Type == Thrift.Protocol.TType.String) {
              // Assigning through the property rather than the backing field sets the presence
              // flag, so a message that is read and then written again reproduces the same set of
              // fields.
              AttackMaxKillNumName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackMaxKillNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              DefendMaxKillNumName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendMaxKillNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackEnergy = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendEnergy = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackContribute = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendContribute = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackScore = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendScore = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Win_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Draw_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Contribute = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.String) {
              ScoreSource = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackMaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendMaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as a field 19 sent by a peer with a larger schema, are skipped
          // rather than rejected.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every non-stop field, whether it was stored or skipped, to keep the
        // protocol's field framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each present field in ascending ID order, then the stop
    /// marker and struct end. Example: if only AttackScore = 5 and DefendScore = 0 were assigned,
    /// the output holds field 9 (I32 5), then field 10 (I32 0), then Stop, and every other ID is
    /// absent.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanfightPartScoreResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and Name, Type and ID are all overwritten before
      // each WriteFieldBegin, so any added block must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // String fields need both a non-null value and the flag; a flagged null is left out without
      // any error.
      if (AttackMaxKillNumName != null && __isset.attackMaxKillNumName) {
        field.Name = "attackMaxKillNumName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AttackMaxKillNumName);
        oprot.WriteFieldEnd();
      }
      // Int fields depend on the flag alone, since an int cannot be null.
      if (__isset.attackMaxKillNum) {
        field.Name = "attackMaxKillNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackMaxKillNum);
        oprot.WriteFieldEnd();
      }
      if (DefendMaxKillNumName != null && __isset.defendMaxKillNumName) {
        field.Name = "defendMaxKillNumName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DefendMaxKillNumName);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendMaxKillNum) {
        field.Name = "defendMaxKillNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendMaxKillNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackEnergy) {
        field.Name = "attackEnergy";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackEnergy);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendEnergy) {
        field.Name = "defendEnergy";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendEnergy);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackContribute) {
        field.Name = "attackContribute";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackContribute);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendContribute) {
        field.Name = "defendContribute";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendContribute);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackScore) {
        field.Name = "attackScore";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendScore) {
        field.Name = "defendScore";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.win_money) {
        field.Name = "win_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Win_money);
        oprot.WriteFieldEnd();
      }
      if (__isset.draw_money) {
        field.Name = "draw_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Draw_money);
        oprot.WriteFieldEnd();
      }
      if (__isset.contribute) {
        field.Name = "contribute";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contribute);
        oprot.WriteFieldEnd();
      }
      if (ScoreSource != null && __isset.scoreSource) {
        field.Name = "scoreSource";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ScoreSource);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackHp) {
        field.Name = "attackHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackMaxHp) {
        field.Name = "attackMaxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackMaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendHp) {
        field.Name = "defendHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendMaxHp) {
        field.Name = "defendMaxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendMaxHp);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's loop on the receiving side; without it, the reader
      // would treat the following bytes as another field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property in declaration order whatever its flag. An unset int shows 0, and a
    /// null string shows nothing after its label, so the text cannot tell an absent field from a
    /// zero or empty one.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanfightPartScoreResponse(");
      __sb.Append("AttackMaxKillNumName: ");
      __sb.Append(AttackMaxKillNumName);
      __sb.Append(",AttackMaxKillNum: ");
      __sb.Append(AttackMaxKillNum);
      __sb.Append(",DefendMaxKillNumName: ");
      __sb.Append(DefendMaxKillNumName);
      __sb.Append(",DefendMaxKillNum: ");
      __sb.Append(DefendMaxKillNum);
      __sb.Append(",AttackEnergy: ");
      __sb.Append(AttackEnergy);
      __sb.Append(",DefendEnergy: ");
      __sb.Append(DefendEnergy);
      __sb.Append(",AttackContribute: ");
      __sb.Append(AttackContribute);
      __sb.Append(",DefendContribute: ");
      __sb.Append(DefendContribute);
      __sb.Append(",AttackScore: ");
      __sb.Append(AttackScore);
      __sb.Append(",DefendScore: ");
      __sb.Append(DefendScore);
      __sb.Append(",Win_money: ");
      __sb.Append(Win_money);
      __sb.Append(",Draw_money: ");
      __sb.Append(Draw_money);
      __sb.Append(",Contribute: ");
      __sb.Append(Contribute);
      __sb.Append(",ScoreSource: ");
      __sb.Append(ScoreSource);
      __sb.Append(",AttackHp: ");
      __sb.Append(AttackHp);
      __sb.Append(",AttackMaxHp: ");
      __sb.Append(AttackMaxHp);
      __sb.Append(",DefendHp: ");
      __sb.Append(DefendHp);
      __sb.Append(",DefendMaxHp: ");
      __sb.Append(DefendMaxHp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
