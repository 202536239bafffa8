/*
 * Holds a ranking query made of a byte type and two integer ids, and encodes and decodes it with a
 * Thrift protocol. Setters mark each value in __isset. Write sends fields 1 to 3 in order, only
 * those that are marked, and Read sets the properties for whichever of those fields arrive with
 * the expected type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanRankingRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _clan_id;
    private int _clan_ranking_id;

    /// <summary>
    /// This value travels as a one-byte Thrift field; its possible values are not defined or
    /// checked here.
    /// </summary>
    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Clan_id
    {
      get
      {
        return _clan_id;
      }
      set
      {
        __isset.clan_id = true;
        this._clan_id = value;
      }
    }

    public int Clan_ranking_id
    {
      get
      {
        return _clan_ranking_id;
      }
      set
      {
        __isset.clan_ranking_id = true;
        this._clan_ranking_id = value;
      }
    }


    /// <summary>
    /// No field is required. A request on which no setter was called serializes as just the stop
    /// marker, and reading it back leaves every flag false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool clan_id;
      public bool clan_ranking_id;
    }

    public ClanRankingRequest() {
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
        switch (field.ID)
        {
          case 1:
            // Field 1 must arrive typed as Byte. If it arrives as any other type, it is skipped
            // and Type stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_ranking_id = iprot.ReadI32();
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

    /// <summary>
    /// None of these fields has a null check, so a marked zero, such as Clan_id = 0, is sent as 0
    /// rather than omitted.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanRankingRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_id) {
        field.Name = "clan_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_ranking_id) {
        field.Name = "clan_ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_ranking_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The values are printed even when they are unset, so a 0 here does not show whether the field
    /// was sent.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanRankingRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",Clan_ranking_id: ");
      __sb.Append(Clan_ranking_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
