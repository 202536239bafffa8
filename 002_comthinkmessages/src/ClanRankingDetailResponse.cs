/*
 * Holds one clan ranking entry as eight optional values and converts it to and from a Thrift
 * protocol stream. Each property setter records in __isset that its value was given. Write checks
 * those flags and sends only given values, while Read assigns through the same setters, so a
 * decoded object shows exactly which fields arrived. ClanRankingListResponse reads and writes
 * lists of these entries by calling Read and Write on each one, so each entry is a complete nested
 * struct that ends with its own stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanRankingDetailResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields start at the type defaults, 0 or null. A default value cannot be told
    /// apart from a sent one except through __isset.
    /// </summary>
    private int _image;
    private string _name;
    private int _ranking;
    private string _clan_ranking_name;
    private string _salary;
    private int _clan_id;
    private int _user_id;
    private int _clan_ranking_id;

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        // The flag is set even when the value equals the default, so Image = 0 makes Write emit
        // field 1 with the value 0.
        __isset.image = true;
        this._image = value;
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
        // Assigning null still sets the flag, but Write also checks for null, so after Name = null
        // nothing is sent for field 2.
        __isset.name = true;
        this._name = value;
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

    public string Clan_ranking_name
    {
      get
      {
        return _clan_ranking_name;
      }
      set
      {
        __isset.clan_ranking_name = true;
        this._clan_ranking_name = value;
      }
    }

    public string Salary
    {
      get
      {
        return _salary;
      }
      set
      {
        __isset.salary = true;
        this._salary = value;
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

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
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
    /// This is a public, mutable struct of presence flags, one per property. Clearing a flag
    /// directly drops that value from Write without touching the property. Only the setters here
    /// ever set a flag, and nothing here clears one, including Read.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool image;
      public bool name;
      public bool ranking;
      public bool clan_ranking_name;
      public bool salary;
      public bool clan_id;
      public bool user_id;
      public bool clan_ranking_id;
    }

    public ClanRankingDetailResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields are consumed in whatever order they arrive, until the stop marker. Properties not
      // present in the stream keep their current values, so reusing one object for several reads
      // carries old values and flags forward.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // A field is accepted only when both its numeric ID and its expected type match. A known
        // ID with another type, or an unknown ID, is skipped whole so the stream stays aligned on
        // the next field header.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Clan_ranking_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Salary = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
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
        // This runs for every field, skipped ones included, so each ReadFieldBegin is balanced
        // before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanRankingDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field; its Name, Type and ID are overwritten
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields go out in ascending ID order, each one only if its flag is set. For example, an
      // object with only Ranking = 5 and User_id = 9 writes field 3, then field 7, then the stop
      // marker.
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      // Both the flag and a non-null value are required for string fields; int fields need only
      // the flag.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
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
      if (Clan_ranking_name != null && __isset.clan_ranking_name) {
        field.Name = "clan_ranking_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Clan_ranking_name);
        oprot.WriteFieldEnd();
      }
      if (Salary != null && __isset.salary) {
        field.Name = "salary";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Salary);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_id) {
        field.Name = "clan_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_ranking_id) {
        field.Name = "clan_ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_ranking_id);
        oprot.WriteFieldEnd();
      }
      // This stop marker ends the receiver's Read loop. It is written even when no field was set,
      // so an empty object encodes as just this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Every property is printed regardless of __isset, so unset ints show as 0 and null strings
    /// add nothing after their label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanRankingDetailResponse(");
      __sb.Append("Image: ");
      __sb.Append(Image);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Ranking: ");
      __sb.Append(Ranking);
      __sb.Append(",Clan_ranking_name: ");
      __sb.Append(Clan_ranking_name);
      __sb.Append(",Salary: ");
      __sb.Append(Salary);
      __sb.Append(",Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Clan_ranking_id: ");
      __sb.Append(Clan_ranking_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
