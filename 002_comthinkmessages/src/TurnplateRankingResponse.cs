/*
 * Describes one ranking row: two integers and two strings, each optional and flagged in __isset
 * when assigned. It is encoded and decoded either on its own or nested inside the ranking list and
 * turnplate messages, which pass it the same protocol stream partway through a message. Read stops
 * at the stop marker that this row's Write emits, and that marker keeps the outer reader in step.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TurnplateRankingResponse : Thrift.Protocol.TBase
  {
    private int _ranking_id;
    /// <summary>
    /// Remains null unless assigned or read, which matters because Write omits null strings.
    /// </summary>
    private string _name;
    private int _num;
    private string _award_type;

    public int Ranking_id
    {
      get
      {
        return _ranking_id;
      }
      set
      {
        __isset.ranking_id = true;
        this._ranking_id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        // Assigning null still raises the flag, but Write then leaves field 2 out.
        __isset.name = true;
        this._name = value;
      }
    }

    public int Num
    {
      get
      {
        return _num;
      }
      set
      {
        __isset.num = true;
        this._num = value;
      }
    }

    public string Award_type
    {
      get
      {
        return _award_type;
      }
      set
      {
        __isset.award_type = true;
        this._award_type = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool ranking_id;
      public bool name;
      public bool num;
      public bool award_type;
    }

    public TurnplateRankingResponse() {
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
        // Unknown IDs are skipped, so extra fields from a sender do not break this reader.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A Name sent with any non-String type is skipped, leaving Name null and unflagged.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Award_type = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TurnplateRankingResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.ranking_id) {
        field.Name = "ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking_id);
        oprot.WriteFieldEnd();
      }
      // The string fields need both the flag and a non-null value before they are written.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      // Num has no null case, so a flagged Num is always written, 0 included.
      if (__isset.num) {
        field.Name = "num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Num);
        oprot.WriteFieldEnd();
      }
      if (Award_type != null && __isset.award_type) {
        field.Name = "award_type";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null strings print as nothing after their labels; integers print as decimals.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TurnplateRankingResponse(");
      __sb.Append("Ranking_id: ");
      __sb.Append(Ranking_id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Num: ");
      __sb.Append(Num);
      __sb.Append(",Award_type: ");
      __sb.Append(Award_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
