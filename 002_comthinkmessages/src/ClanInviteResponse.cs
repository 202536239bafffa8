/*
 * Holds one clan invite entry, an Award string plus the Clan_id and Recommend integers, and reads
 * and writes it as a Thrift struct with field IDs 1 to 3. ClanInviteListResponse reads and writes
 * each of its list elements through this type. This Read therefore has to stop exactly at its own
 * Stop marker, so that the list loop continues at the next element.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanInviteResponse : Thrift.Protocol.TBase
  {
    private string _award;
    private int _clan_id;
    private int _recommend;

    public string Award
    {
      get
      {
        return _award;
      }
      set
      {
        // Setting the flag here makes Write send Award. Read goes through this setter, so every
        // field taken from the stream ends up flagged.
        __isset.award = true;
        this._award = value;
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

    public int Recommend
    {
      get
      {
        return _recommend;
      }
      set
      {
        __isset.recommend = true;
        this._recommend = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool award;
      public bool clan_id;
      public bool recommend;
    }

    public ClanInviteResponse() {
    }

    /// <summary>
    /// Fields that the stream does not mention are left untouched. A stream carrying only clan_id
    /// leaves Award and Recommend at their earlier values, which are null and 0 on a fresh
    /// instance.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Award = iprot.ReadString();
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
              Recommend = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanInviteResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Award is sent only when it is non-null and flagged. Clan_id and Recommend need only the
      // flag, so a flagged 0 is written as 0.
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award);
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
      if (__isset.recommend) {
        field.Name = "recommend";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Recommend);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three properties regardless of their flags. A null Award adds nothing after its
    /// label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanInviteResponse(");
      __sb.Append("Award: ");
      __sb.Append(Award);
      __sb.Append(",Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",Recommend: ");
      __sb.Append(Recommend);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
