/*
 * Holds three integers, a score, a ranking and a free fight count, and reads or writes them as a
 * Thrift struct. Each setter flags its field in __isset; Write sends only flagged fields, in ID
 * order 1 to 3, and Read accepts IDs 1 to 3 when they arrive as I32 and skips anything else.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossFightResultConfirmResponse : Thrift.Protocol.TBase
  {
    private int _score;
    private int _ranking;
    private int _freeFightNum;

    public int Score
    {
      get
      {
        return _score;
      }
      set
      {
        // Setting the flag here is what makes the value eligible for Write; a value stored without
        // it would be left out.
        __isset.score = true;
        this._score = value;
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
    /// All flags start false, so a freshly constructed instance writes an empty struct holding only
    /// the Stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool score;
      public bool ranking;
      public bool freeFightNum;
    }

    public NewCrossFightResultConfirmResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the loop; fields may arrive in any order because each is matched by its ID,
        // not its position.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Score = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FreeFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by wire type, so a stream carrying extra fields still decodes
          // the three known ones.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossFightResultConfirmResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only Score = 120 and FreeFightNum = 2 assigned, the output holds field 1 and
      // field 3, and Ranking is absent rather than sent as 0.
      if (__isset.score) {
        field.Name = "score";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking) {
        field.Name = "ranking";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking);
        oprot.WriteFieldEnd();
      }
      if (__isset.freeFightNum) {
        field.Name = "freeFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FreeFightNum);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values print whether or not they were set, so an unset Ranking shows as 0 here even though
    /// Write would omit it.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossFightResultConfirmResponse(");
      __sb.Append("Score: ");
      __sb.Append(Score);
      __sb.Append(",Ranking: ");
      __sb.Append(Ranking);
      __sb.Append(",FreeFightNum: ");
      __sb.Append(FreeFightNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
