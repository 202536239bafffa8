/*
 * Holds three 32-bit integers, Id, AttakNum and DefendNum, and moves them through a Thrift
 * protocol as fields 1 to 3; ClanFightPointPeopleListResponse reads and writes one of these per
 * list element. Each setter raises its flag in __isset. Write emits only the flagged fields in ID
 * order, followed by the Stop marker. Read assigns through the setters, so whatever it decodes is
 * flagged for the next Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPointPeopleResponse : Thrift.Protocol.TBase
  {
    private int _id;
    private int _attakNum;
    private int _defendNum;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Assigning 0 still flags the field, so it is written; only a never-assigned field is
        // omitted.
        __isset.id = true;
        this._id = value;
      }
    }

    public int AttakNum
    {
      get
      {
        return _attakNum;
      }
      set
      {
        __isset.attakNum = true;
        this._attakNum = value;
      }
    }

    public int DefendNum
    {
      get
      {
        return _defendNum;
      }
      set
      {
        __isset.defendNum = true;
        this._defendNum = value;
      }
    }


    /// <summary>
    /// The flags are public, so clearing one drops that field from the next Write while the stored
    /// value stays.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool attakNum;
      public bool defendNum;
    }

    public ClanFightPointPeopleResponse() {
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
        // A field of the wrong wire type, e.g. ID 2 sent as a string, is skipped, and AttakNum
        // keeps its prior value and flag; a repeated ID leaves the last value read.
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
              AttakNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendNum = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPointPeopleResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only Id = 7 and DefendNum = 0 assigned, the output is field 1 = 7, field 3 =
      // 0, then Stop.
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.attakNum) {
        field.Name = "attakNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttakNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendNum) {
        field.Name = "defendNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendNum);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPointPeopleResponse(");
      __sb.Append("Id: ");
      // Unset fields print as 0, the same as an assigned 0, so this text cannot tell them apart.
      __sb.Append(Id);
      __sb.Append(",AttakNum: ");
      __sb.Append(AttakNum);
      __sb.Append(",DefendNum: ");
      __sb.Append(DefendNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
