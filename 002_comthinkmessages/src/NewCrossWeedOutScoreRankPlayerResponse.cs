/*
 * Holds one row of an elimination-stage score ranking (64-bit user id, name, ranking, score,
 * wheelNum) and maps it to and from Thrift fields 1 to 5. Each setter raises the matching __isset
 * flag. Write sends flagged fields in ascending ID order, skipping a null UserName. Read routes
 * each incoming field whose ID and wire type match through the setters, skips anything else, and
 * stops at the Stop marker. No ordering or range between Ranking and Score is enforced in this
 * class; the values are stored exactly as given.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossWeedOutScoreRankPlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// User_id is 64-bit and travels as I64. A reader or writer using I32 for field 1 would have it
    /// skipped on this side.
    /// </summary>
    private long _user_id;
    private string _userName;
    private int _ranking;
    private int _score;
    private int _wheelNum;

    public long User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // The flag is set before the value is stored, for any value including 0.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        __isset.userName = true;
        this._userName = value;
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

    public int WheelNum
    {
      get
      {
        return _wheelNum;
      }
      set
      {
        __isset.wheelNum = true;
        this._wheelNum = value;
      }
    }


    /// <summary>
    /// One flag per field, public and mutable. Clearing a flag suppresses that field on the next
    /// Write while keeping the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool userName;
      public bool ranking;
      public bool score;
      public bool wheelNum;
    }

    public NewCrossWeedOutScoreRankPlayerResponse() {
    }

    /// <summary>
    /// Read does not reset the instance first, so values and flags from an earlier message remain
    /// for fields this message omits.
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
            // Field 1 is taken only as I64. Any other wire type is consumed by Skip so the stream
            // stays aligned for the next field.
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Ranking, Score and WheelNum (IDs 3 to 5) are each accepted only as I32.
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
              WheelNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a sender with more fields can still be parsed.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// The output order is IDs 1 to 5. The reused TField has Name, Type and ID overwritten before
    /// each WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossWeedOutScoreRankPlayerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id);
        oprot.WriteFieldEnd();
      }
      // UserName is written only when it is both non-null and flagged.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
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
      // WheelNum is the last field and is sent whenever it is flagged, including a value of 0.
      if (__isset.wheelNum) {
        field.Name = "wheelNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WheelNum);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct and is what breaks the loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All five members are printed regardless of their flags. A null UserName appends nothing
    /// after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossWeedOutScoreRankPlayerResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(",Ranking: ");
      __sb.Append(Ranking);
      __sb.Append(",Score: ");
      __sb.Append(Score);
      __sb.Append(",WheelNum: ");
      __sb.Append(WheelNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
