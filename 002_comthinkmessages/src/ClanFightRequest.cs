/*
 * Carries a clan-fight request through a Thrift protocol as fields 1 to 4: ReqType and
 * Ranking_type as bytes, TargetPointId as a 16-bit integer and Skillid as a 32-bit integer.
 * Setters flag fields in __isset and Write sends only flagged ones, so each request carries only
 * what was assigned. Read mirrors this, dispatching on ID and skipping unknown or mistyped fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// byte is unsigned in C#, so ReqType and Ranking_type hold 0 to 255 and travel as Thrift Byte
    /// fields.
    /// </summary>
    private byte _reqType;
    /// <summary>
    /// Stored as short and carried as I16, the same width as ClanFightPointResponse.Id.
    /// </summary>
    private short _targetPointId;
    private int _skillid;
    private byte _ranking_type;

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        // Flagged on any assignment, so ReqType = 0 is sent rather than omitted.
        __isset.reqType = true;
        this._reqType = value;
      }
    }

    public short TargetPointId
    {
      get
      {
        return _targetPointId;
      }
      set
      {
        __isset.targetPointId = true;
        this._targetPointId = value;
      }
    }

    public int Skillid
    {
      get
      {
        return _skillid;
      }
      set
      {
        __isset.skillid = true;
        this._skillid = value;
      }
    }

    public byte Ranking_type
    {
      get
      {
        return _ranking_type;
      }
      set
      {
        __isset.ranking_type = true;
        this._ranking_type = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool reqType;
      public bool targetPointId;
      public bool skillid;
      public bool ranking_type;
    }

    public ClanFightRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Values and flags from before the call persist for any field the input omits.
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
            // Each ID accepts exactly one wire type: Byte for 1 and 4, I16 for 2, I32 for 3; a
            // TargetPointId sent as I32 is skipped and keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I16) {
              TargetPointId = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skillid = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Ranking_type = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: a fresh request with ReqType = 2 and Skillid = 0 writes field 1 as Byte 2 and
      // field 3 as I32 0, then Stop; fields 2 and 4 are left out.
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetPointId) {
        field.Name = "targetPointId";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(TargetPointId);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillid) {
        field.Name = "skillid";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skillid);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking_type) {
        field.Name = "ranking_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Ranking_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightRequest(");
      __sb.Append("ReqType: ");
      // All four values print regardless of flags, so an unset field and an assigned 0 read the
      // same.
      __sb.Append(ReqType);
      __sb.Append(",TargetPointId: ");
      __sb.Append(TargetPointId);
      __sb.Append(",Skillid: ");
      __sb.Append(Skillid);
      __sb.Append(",Ranking_type: ");
      __sb.Append(Ranking_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
