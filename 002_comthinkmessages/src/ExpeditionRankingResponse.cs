/*
 * Represents one ranking entry (harm, a name and a byte ranking id) and reads or writes it on a
 * Thrift protocol. Setters flag each field in __isset; Write emits flagged integer and byte fields
 * and the name only when it is also non-null. ExpeditionFightResultResponse reads and writes these
 * entries as list elements and as its own ranking field, so this struct's begin, stop and end
 * markers sit inside that enclosing field.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExpeditionRankingResponse : Thrift.Protocol.TBase
  {
    private int _harm;
    private string _name;
    /// <summary>
    /// Stored as a byte, so the ranking id travels as a single Thrift byte rather than an I32.
    /// </summary>
    private byte _rankingID;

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

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public byte RankingID
    {
      get
      {
        return _rankingID;
      }
      set
      {
        __isset.rankingID = true;
        this._rankingID = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool harm;
      public bool name;
      public bool rankingID;
    }

    public ExpeditionRankingResponse() {
    }

    /// <summary>
    /// Fields are accepted in any order and may be missing; an absent field keeps its earlier value
    /// and flag.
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
              Harm = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Only a Byte wire type is read into RankingID; an I32 under ID 3 is skipped, leaving
            // RankingID unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              RankingID = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExpeditionRankingResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A Harm of 0 that was assigned is still written, since only the flag is checked.
      if (__isset.harm) {
        field.Name = "harm";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Harm);
        oprot.WriteFieldEnd();
      }
      // Name is written only when non-null, even though assigning null raises its flag.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.rankingID) {
        field.Name = "rankingID";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(RankingID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExpeditionRankingResponse(");
      __sb.Append("Harm: ");
      __sb.Append(Harm);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",RankingID: ");
      // Fields print regardless of the flags, so an unassigned RankingID shows 0 and a null Name
      // adds nothing.
      __sb.Append(RankingID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
