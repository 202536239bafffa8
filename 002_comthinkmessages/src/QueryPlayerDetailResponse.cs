/*
 * Holds one player's detail record and moves it to and from the Thrift wire format, including a
 * nested list of QueryPlayerGeneralDetailResponse records. Each property setter stores the value
 * and raises the matching flag in __isset. Read fills the object through those setters. Write
 * emits only the fields whose flag is raised, and for strings and the list it also requires a
 * non-null value. Read and Write share field IDs 1 to 12 and their wire types, so a change on one
 * side must be mirrored on the other. ToString gives a flat text dump of every property, whether
 * set or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QueryPlayerDetailResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at their type defaults (0 or null) and are changed only through the
    /// properties, which keeps __isset in step with them.
    /// </summary>
    private int _user_id;
    private long _user_id_long;
    private string _name;
    private int _level;
    private string _guanzhi;
    private int _ranking;
    private int _fighting;
    private int _friend_size;
    private int _icon;
    private string _clan_name;
    private string _clan_ranking_name;
    /// <summary>
    /// Elements are read and written by the nested type's own Read and Write, so this list carries
    /// its children's wire format inside field 12.
    /// </summary>
    private System.Collections.Generic.List<QueryPlayerGeneralDetailResponse> _generalList;

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // The flag is raised whatever the value, so even 0 counts as present and Write emits
        // user_id = 0 instead of leaving the field out.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public long User_id_long
    {
      get
      {
        return _user_id_long;
      }
      set
      {
        __isset.user_id_long = true;
        this._user_id_long = value;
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
        // A null assignment still raises the flag, but Write skips field 3 anyway because it also
        // checks for null.
        this._name = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public string Guanzhi
    {
      get
      {
        return _guanzhi;
      }
      set
      {
        __isset.guanzhi = true;
        this._guanzhi = value;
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

    public int Fighting
    {
      get
      {
        return _fighting;
      }
      set
      {
        __isset.fighting = true;
        this._fighting = value;
      }
    }

    public int Friend_size
    {
      get
      {
        return _friend_size;
      }
      set
      {
        __isset.friend_size = true;
        this._friend_size = value;
      }
    }

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public string Clan_name
    {
      get
      {
        return _clan_name;
      }
      set
      {
        __isset.clan_name = true;
        this._clan_name = value;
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

    public System.Collections.Generic.List<QueryPlayerGeneralDetailResponse> GeneralList
    {
      get
      {
        return _generalList;
      }
      set
      {
        __isset.generalList = true;
        // Only the reference is stored, so later changes the caller makes to the same list object
        // show up in the next Write.
        this._generalList = value;
      }
    }


    /// <summary>
    /// This is a public mutable field rather than a property, so callers can clear a flag in place.
    /// For example, __isset.level = false stops Write from emitting field 4 while Level keeps its
    /// value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool user_id_long;
      public bool name;
      public bool level;
      public bool guanzhi;
      public bool ranking;
      public bool fighting;
      public bool friend_size;
      public bool icon;
      public bool clan_name;
      public bool clan_ranking_name;
      public bool generalList;
    }

    public QueryPlayerDetailResponse() {
    }

    /// <summary>
    /// Reads fields in whatever order they arrive until the Stop marker, dispatching on the numeric
    /// ID. Fields missing from the input keep their current values and flags, so reusing an
    /// instance for a second Read can leave data from the first.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker carries no ID or payload, so the loop must leave before the switch and
        // before ReadFieldEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Both the ID and the wire type are checked. If field 1 arrives as a String, it is
            // skipped, User_id stays 0 and __isset.user_id stays false, and the stream stays
            // aligned.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id_long = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Guanzhi = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Friend_size = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              Clan_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              Clan_ranking_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 12 appears twice, only the
                // second occurrence's elements are kept.
                GeneralList = new System.Collections.Generic.List<QueryPlayerGeneralDetailResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop bound comes from the list header. With a count of 3, three objects are
                // created and each reads its own nested struct in order before ReadListEnd. A
                // count of 0 gives an empty but non-null list with the flag raised.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  QueryPlayerGeneralDetailResponse _elem3;
                  _elem3 = new QueryPlayerGeneralDetailResponse();
                  _elem3.Read(iprot);
                  GeneralList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by their wire type, so input that carries extra fields is
            // still read through to its Stop marker.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields in ascending ID order, each guarded by its __isset flag; reference-typed
    /// fields also need a non-null value. An object with no flags raised writes an empty struct
    /// that holds only the Stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QueryPlayerDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Each block overwrites Name, Type and ID
      // before WriteFieldBegin, so none of the three may be left out when a field is added.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id_long) {
        field.Name = "user_id_long";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id_long);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (Guanzhi != null && __isset.guanzhi) {
        field.Name = "guanzhi";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guanzhi);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking) {
        field.Name = "ranking";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting) {
        field.Name = "fighting";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting);
        oprot.WriteFieldEnd();
      }
      if (__isset.friend_size) {
        field.Name = "friend_size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Friend_size);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (Clan_name != null && __isset.clan_name) {
        field.Name = "clan_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Clan_name);
        oprot.WriteFieldEnd();
      }
      if (Clan_ranking_name != null && __isset.clan_ranking_name) {
        field.Name = "clan_ranking_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Clan_ranking_name);
        oprot.WriteFieldEnd();
      }
      if (GeneralList != null && __isset.generalList) {
        field.Name = "generalList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // The header records the Count taken here, and the foreach then writes exactly that many
          // element structs. A change to the list during the loop would make the enumerator throw.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GeneralList.Count));
          foreach (QueryPlayerGeneralDetailResponse _iter4 in GeneralList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of __isset, so an unset int shows as 0 and an unset string
    /// as empty text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QueryPlayerDetailResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_id_long: ");
      __sb.Append(User_id_long);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Guanzhi: ");
      __sb.Append(Guanzhi);
      __sb.Append(",Ranking: ");
      __sb.Append(Ranking);
      __sb.Append(",Fighting: ");
      __sb.Append(Fighting);
      __sb.Append(",Friend_size: ");
      __sb.Append(Friend_size);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Clan_name: ");
      __sb.Append(Clan_name);
      __sb.Append(",Clan_ranking_name: ");
      __sb.Append(Clan_ranking_name);
      __sb.Append(",GeneralList: ");
      // The list is appended as an object, so its text comes from List's own ToString rather than
      // from each element.
      __sb.Append(GeneralList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
