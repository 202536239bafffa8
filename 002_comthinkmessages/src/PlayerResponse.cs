/*
 * Carries one large record of 39 values, mostly ints but also two longs, several strings, two
 * nested records and a list of UpdatePlayerAttributeResponse entries, and moves it to and from a
 * Thrift protocol stream under field ids 1 to 39. Each setter raises a flag in __isset. Write
 * walks the ids in ascending order and emits a field only when its flag is set; for strings,
 * nested records and the list, the value must also be non-null. Read dispatches each incoming id
 * to a setter and hands nested records and list entries the same stream so they decode themselves
 * in place.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields keep their defaults, 0 for numbers and null for strings and objects, until
    /// assigned; a default with its flag clear means never assigned.
    /// </summary>
    private int _user_id;
    /// <summary>
    /// Carried as a 64-bit value on the wire, unlike User_id, which uses 32 bits; both can be set
    /// and sent together.
    /// </summary>
    private long _user_long_id;
    /// <summary>
    /// String fields start as null, and Write omits a null string even when its flag is set.
    /// </summary>
    private string _userName;
    private string _signal;
    private int _nameColor;
    private int _account_id;
    private int _where_id;
    private string _serverName;
    private int _sex;
    private int _playerLevel;
    private int _exp;
    private int _expNextLevel;
    private int _vipLvl;
    private int _gold;
    private long _money;
    private int _token;
    private int _technique;
    private int _adam_war;
    private int _knowledge_value;
    private int _freeAddPotential;
    private int _clan;
    private int _expandConsume_gold;
    private int _challenge_num;
    private int _ranking_id;
    private int _map_id;
    private int _map_persent;
    private int _icon;
    private int _fighting_capacity;
    private string _game_year;
    private int _direction;
    private int _official_level;
    private string _population;
    private string _area;
    private int _guanzhi_level;
    /// <summary>
    /// The two nested records and the list are reference values; each stays null until a setter or
    /// Read supplies one.
    /// </summary>
    private PlayerAttributeResponse _playerAttribute;
    private PlayerResourcesResponse _playerResources;
    /// <summary>
    /// Entries are decoded by UpdatePlayerAttributeResponse itself; this class only frames the list
    /// with a header and count.
    /// </summary>
    private System.Collections.Generic.List<UpdatePlayerAttributeResponse> _attributeList;
    private string _name;
    private int _initiative;

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // Representative setter: flag, then store. Because the flag ignores the value, User_id = 0
        // still makes Write emit field 1 with 0.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    /// <summary>
    /// User_long_id and User_id are separate properties with separate flags; setting one neither
    /// sets nor derives the other.
    /// </summary>
    public long User_long_id
    {
      get
      {
        return _user_long_id;
      }
      set
      {
        __isset.user_long_id = true;
        this._user_long_id = value;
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
        // Assigning null marks userName as set, yet Write skips it because of the null test, so
        // set-but-null and unset encode identically.
        __isset.userName = true;
        this._userName = value;
      }
    }

    public string Signal
    {
      get
      {
        return _signal;
      }
      set
      {
        __isset.signal = true;
        this._signal = value;
      }
    }

    public int NameColor
    {
      get
      {
        return _nameColor;
      }
      set
      {
        __isset.nameColor = true;
        this._nameColor = value;
      }
    }

    public int Account_id
    {
      get
      {
        return _account_id;
      }
      set
      {
        __isset.account_id = true;
        this._account_id = value;
      }
    }

    public int Where_id
    {
      get
      {
        return _where_id;
      }
      set
      {
        __isset.where_id = true;
        this._where_id = value;
      }
    }

    public string ServerName
    {
      get
      {
        return _serverName;
      }
      set
      {
        __isset.serverName = true;
        this._serverName = value;
      }
    }

    public int Sex
    {
      get
      {
        return _sex;
      }
      set
      {
        __isset.sex = true;
        this._sex = value;
      }
    }

    public int PlayerLevel
    {
      get
      {
        return _playerLevel;
      }
      set
      {
        __isset.playerLevel = true;
        this._playerLevel = value;
      }
    }

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int ExpNextLevel
    {
      get
      {
        return _expNextLevel;
      }
      set
      {
        __isset.expNextLevel = true;
        this._expNextLevel = value;
      }
    }

    public int VipLvl
    {
      get
      {
        return _vipLvl;
      }
      set
      {
        __isset.vipLvl = true;
        this._vipLvl = value;
      }
    }

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }

    public long Money
    {
      get
      {
        return _money;
      }
      set
      {
        // Accepts any 64-bit value with no range check, so negatives are stored and written as
        // they are.
        __isset.money = true;
        this._money = value;
      }
    }

    public int Token
    {
      get
      {
        return _token;
      }
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    public int Technique
    {
      get
      {
        return _technique;
      }
      set
      {
        __isset.technique = true;
        this._technique = value;
      }
    }

    public int Adam_war
    {
      get
      {
        return _adam_war;
      }
      set
      {
        __isset.adam_war = true;
        this._adam_war = value;
      }
    }

    public int Knowledge_value
    {
      get
      {
        return _knowledge_value;
      }
      set
      {
        __isset.knowledge_value = true;
        this._knowledge_value = value;
      }
    }

    public int FreeAddPotential
    {
      get
      {
        return _freeAddPotential;
      }
      set
      {
        __isset.freeAddPotential = true;
        this._freeAddPotential = value;
      }
    }

    public int Clan
    {
      get
      {
        return _clan;
      }
      set
      {
        __isset.clan = true;
        this._clan = value;
      }
    }

    public int ExpandConsume_gold
    {
      get
      {
        return _expandConsume_gold;
      }
      set
      {
        __isset.expandConsume_gold = true;
        this._expandConsume_gold = value;
      }
    }

    public int Challenge_num
    {
      get
      {
        return _challenge_num;
      }
      set
      {
        __isset.challenge_num = true;
        this._challenge_num = value;
      }
    }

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

    public int Map_id
    {
      get
      {
        return _map_id;
      }
      set
      {
        __isset.map_id = true;
        this._map_id = value;
      }
    }

    public int Map_persent
    {
      get
      {
        return _map_persent;
      }
      set
      {
        __isset.map_persent = true;
        this._map_persent = value;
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

    public int Fighting_capacity
    {
      get
      {
        return _fighting_capacity;
      }
      set
      {
        __isset.fighting_capacity = true;
        this._fighting_capacity = value;
      }
    }

    public string Game_year
    {
      get
      {
        return _game_year;
      }
      set
      {
        __isset.game_year = true;
        this._game_year = value;
      }
    }

    public int Direction
    {
      get
      {
        return _direction;
      }
      set
      {
        __isset.direction = true;
        this._direction = value;
      }
    }

    public int Official_level
    {
      get
      {
        return _official_level;
      }
      set
      {
        __isset.official_level = true;
        this._official_level = value;
      }
    }

    public string Population
    {
      get
      {
        return _population;
      }
      set
      {
        __isset.population = true;
        this._population = value;
      }
    }

    public string Area
    {
      get
      {
        return _area;
      }
      set
      {
        __isset.area = true;
        this._area = value;
      }
    }

    public int Guanzhi_level
    {
      get
      {
        return _guanzhi_level;
      }
      set
      {
        __isset.guanzhi_level = true;
        this._guanzhi_level = value;
      }
    }

    public PlayerAttributeResponse PlayerAttribute
    {
      get
      {
        return _playerAttribute;
      }
      set
      {
        // The setter stores the given object; Write later calls that object's own Write, so its
        // flags decide which of its inner fields are sent.
        __isset.playerAttribute = true;
        this._playerAttribute = value;
      }
    }

    /// <summary>
    /// Holds the nested resources record; Read fills it from field 36 and Write emits it there,
    /// framed by its own stop marker.
    /// </summary>
    public PlayerResourcesResponse PlayerResources
    {
      get
      {
        return _playerResources;
      }
      set
      {
        __isset.playerResources = true;
        this._playerResources = value;
      }
    }

    public System.Collections.Generic.List<UpdatePlayerAttributeResponse> AttributeList
    {
      get
      {
        return _attributeList;
      }
      set
      {
        // Holds the caller's List object itself, so entries added or removed after assignment
        // appear in the next Write.
        __isset.attributeList = true;
        this._attributeList = value;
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

    public int Initiative
    {
      get
      {
        return _initiative;
      }
      set
      {
        __isset.initiative = true;
        this._initiative = value;
      }
    }


    /// <summary>
    /// Thirty-nine flags, one per property, all false on construction. The field is public, so
    /// flags can be cleared directly to omit values from Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool user_long_id;
      public bool userName;
      public bool signal;
      public bool nameColor;
      public bool account_id;
      public bool where_id;
      public bool serverName;
      public bool sex;
      public bool playerLevel;
      public bool exp;
      public bool expNextLevel;
      public bool vipLvl;
      public bool gold;
      public bool money;
      public bool token;
      public bool technique;
      public bool adam_war;
      public bool knowledge_value;
      public bool freeAddPotential;
      public bool clan;
      public bool expandConsume_gold;
      public bool challenge_num;
      public bool ranking_id;
      public bool map_id;
      public bool map_persent;
      public bool icon;
      public bool fighting_capacity;
      public bool game_year;
      public bool direction;
      public bool official_level;
      public bool population;
      public bool area;
      public bool guanzhi_level;
      /// <summary>
      /// These three flags cover the reference-typed nested values; their Write blocks additionally
      /// require non-null values.
      /// </summary>
      public bool playerAttribute;
      public bool playerResources;
      public bool attributeList;
      public bool name;
      public bool initiative;
    }

    /// <summary>
    /// Leaves every value at its default and every flag false, so Write on a fresh instance emits
    /// only the stop marker.
    /// </summary>
    public PlayerResponse() {
    }

    /// <summary>
    /// Decodes from the protocol's current position into this instance. The stream must be
    /// positioned at the start of a PlayerResponse struct, and ReadStructEnd closes that struct
    /// before returning.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Field headers are processed until Stop; fields may come in any order and may repeat, with
      // the last occurrence winning.
      while (true)
      {
        // Each header carries an id and a wire type, and both must match a case below for the
        // value to be stored.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Worked example: the stream [id 1 I32 42, id 2 I64 9000000000, stop] sets User_id to
            // 42 and User_long_id to 9000000000, flags both, and leaves every other property
            // untouched.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Id 2 accepts only the I64 wire type; a 32-bit value sent under id 2 is skipped
            // rather than widened, and User_long_id keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_long_id = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // String ids 3, 4, 8, 29, 32, 33 and 38 each accept only the String wire type; a value
            // of any other type is skipped.
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Signal = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NameColor = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Account_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Where_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // On a new instance, a stream without id 8 leaves ServerName null and unflagged, so a
            // later Write omits it too.
            if (field.Type == Thrift.Protocol.TType.String) {
              ServerName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Exp and ExpNextLevel (ids 11 and 12) are decoded separately; no relation between
              // them is enforced on read or write.
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ExpNextLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              VipLvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Gold under id 14 is 32-bit while Money under id 15 is 64-bit, so a Gold value sent
              // as I64 would be skipped.
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            // Money, like User_long_id, must arrive as I64; ids 2 and 15 are the only ones read
            // with that type.
            if (field.Type == Thrift.Protocol.TType.I64) {
              Money = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Token = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Technique = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Adam_war = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Knowledge_value = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FreeAddPotential = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            // ExpandConsume_gold, Challenge_num and Ranking_id (ids 22 to 24) follow the same I32
            // rule; a type mismatch leaves the previous value and flag in place.
            if (field.Type == Thrift.Protocol.TType.I32) {
              ExpandConsume_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Challenge_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Map_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Map_persent = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Game_year is carried as a string under id 29, not as a number, and Write uses the
              // String type for it too.
              Game_year = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            // Direction (id 30) accepts any 32-bit value; nothing here limits it to a fixed set.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Direction = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Official_level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            // Population and Area (ids 32 and 33) are likewise strings on the wire, so
            // numeric-looking text stays text.
            if (field.Type == Thrift.Protocol.TType.String) {
              Population = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == Thrift.Protocol.TType.String) {
              Area = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            // Guanzhi_level is a plain I32 under id 34, read and written like Official_level under
            // id 31; the two are independent values.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Guanzhi_level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            // A fresh PlayerAttributeResponse is assigned before its Read runs, so the flag is set
            // and the property holds this object even if that Read throws partway through.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PlayerAttribute = new PlayerAttributeResponse();
              // The nested Read consumes fields up to its own stop marker and struct end; only
              // then does the outer ReadFieldEnd below close field 35.
              PlayerAttribute.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Same pattern for field 36: a new PlayerResourcesResponse reads its eight int
              // fields from the stream and stops at its own stop marker.
              PlayerResources = new PlayerResourcesResponse();
              PlayerResources.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            // The list header supplies the element count. For example, a count of 3 creates three
            // UpdatePlayerAttributeResponse objects, each reading its own fields in turn, and adds
            // them in stream order.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Created anew for each occurrence; a count of 0 leaves an empty list with its
                // flag set, and Write will send it back as an empty list.
                AttributeList = new System.Collections.Generic.List<UpdatePlayerAttributeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UpdatePlayerAttributeResponse _elem3;
                  _elem3 = new UpdatePlayerAttributeResponse();
                  _elem3.Read(iprot);
                  // Entries are added in the order read, so a list index matches stream order.
                  AttributeList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 38:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Name under id 38 sits late in the field list but may appear anywhere in the
              // stream; wire order does not matter to this switch.
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Initiative = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids above 39, as well as 0 and negative ids, are skipped with their whole payload,
          // which keeps the stream aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped ones, so each ReadFieldBegin is paired with
        // exactly one ReadFieldEnd.
        iprot.ReadFieldEnd();
      }
      // Nothing is cleared before reading, so values and flags absent from this stream carry over
      // from before the call.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Encodes into the protocol in one pass; the nested records and list entries write directly
    /// into the same stream in the middle of this struct.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerResponse");
      oprot.WriteStructBegin(struc);
      // A single field descriptor is overwritten by each block before WriteFieldBegin, so every
      // block must assign name, type and id itself.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Worked example: with only User_id = 7, UserName = "A" and Money = 500 assigned, this
      // method writes field 1 as I32 7, field 3 as String A, field 15 as I64 500, and then the
      // stop marker.
      if (__isset.user_id) {
        // The name string goes into the field header, but Read in this class dispatches only on id
        // and type, so renaming a field here does not affect decoding by this class.
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Emitted as I64 to match the type Read checks for id 2; changing either side alone would
      // make the reader skip the value.
      if (__isset.user_long_id) {
        field.Name = "user_long_id";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_long_id);
        oprot.WriteFieldEnd();
      }
      // Strings are gated on both non-null and the flag; an empty string is non-null and is sent.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      if (Signal != null && __isset.signal) {
        field.Name = "signal";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Signal);
        oprot.WriteFieldEnd();
      }
      if (__isset.nameColor) {
        field.Name = "nameColor";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NameColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.account_id) {
        field.Name = "account_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Account_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.where_id) {
        field.Name = "where_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Where_id);
        oprot.WriteFieldEnd();
      }
      if (ServerName != null && __isset.serverName) {
        field.Name = "serverName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ServerName);
        oprot.WriteFieldEnd();
      }
      // From here the int blocks differ only in name and id; each id and wire type must match the
      // corresponding case in Read, or that value is dropped on the other side.
      if (__isset.sex) {
        field.Name = "sex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerLevel) {
        field.Name = "playerLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.expNextLevel) {
        field.Name = "expNextLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ExpNextLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipLvl) {
        field.Name = "vipLvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(VipLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      // Money goes out as I64 under id 15, the same pairing Read expects.
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.token) {
        field.Name = "token";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Token);
        oprot.WriteFieldEnd();
      }
      if (__isset.technique) {
        field.Name = "technique";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Technique);
        oprot.WriteFieldEnd();
      }
      if (__isset.adam_war) {
        field.Name = "adam_war";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Adam_war);
        oprot.WriteFieldEnd();
      }
      if (__isset.knowledge_value) {
        field.Name = "knowledge_value";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Knowledge_value);
        oprot.WriteFieldEnd();
      }
      if (__isset.freeAddPotential) {
        field.Name = "freeAddPotential";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FreeAddPotential);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan) {
        field.Name = "clan";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan);
        oprot.WriteFieldEnd();
      }
      if (__isset.expandConsume_gold) {
        field.Name = "expandConsume_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ExpandConsume_gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.challenge_num) {
        field.Name = "challenge_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Challenge_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking_id) {
        field.Name = "ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking_id);
        oprot.WriteFieldEnd();
      }
      // Map_id and Map_persent (ids 25 and 26) are written independently; nothing here relates one
      // to the other.
      if (__isset.map_id) {
        field.Name = "map_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Map_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.map_persent) {
        field.Name = "map_persent";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Map_persent);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting_capacity) {
        field.Name = "fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (Game_year != null && __isset.game_year) {
        field.Name = "game_year";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Game_year);
        oprot.WriteFieldEnd();
      }
      if (__isset.direction) {
        field.Name = "direction";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Direction);
        oprot.WriteFieldEnd();
      }
      if (__isset.official_level) {
        field.Name = "official_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Official_level);
        oprot.WriteFieldEnd();
      }
      // Population and Area are strings, so they get the null test that the int blocks lack.
      if (Population != null && __isset.population) {
        field.Name = "population";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Population);
        oprot.WriteFieldEnd();
      }
      if (Area != null && __isset.area) {
        field.Name = "area";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Area);
        oprot.WriteFieldEnd();
      }
      if (__isset.guanzhi_level) {
        field.Name = "guanzhi_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Guanzhi_level);
        oprot.WriteFieldEnd();
      }
      if (PlayerAttribute != null && __isset.playerAttribute) {
        field.Name = "playerAttribute";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        PlayerAttribute.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // PlayerResourcesResponse.Write runs inside field 36. If none of its flags are set it writes
      // only its stop marker, so the field is still present but empty.
      if (PlayerResources != null && __isset.playerResources) {
        field.Name = "playerResources";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        PlayerResources.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The list field is emitted only when non-null and flagged; an empty list still produces a
      // header with count 0 and no entries.
      if (AttributeList != null && __isset.attributeList) {
        field.Name = "attributeList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        {
          // The header records Struct elements and the current Count; each entry then writes
          // itself, so a null entry would throw NullReferenceException here.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AttributeList.Count));
          foreach (UpdatePlayerAttributeResponse _iter4 in AttributeList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Name under id 38 is separate from UserName under id 3, and each has its own flag and null
      // check.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.initiative) {
        field.Name = "initiative";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 39;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Initiative);
        oprot.WriteFieldEnd();
      }
      // The stop marker closes the field list so the reader's loop ends; without it the reader
      // would take the following bytes as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value in declaration order regardless of flags, so unset ints print as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_long_id: ");
      __sb.Append(User_long_id);
      __sb.Append(",UserName: ");
      // Strings are appended directly, so a null one leaves just its label with nothing after it.
      __sb.Append(UserName);
      __sb.Append(",Signal: ");
      __sb.Append(Signal);
      __sb.Append(",NameColor: ");
      __sb.Append(NameColor);
      __sb.Append(",Account_id: ");
      __sb.Append(Account_id);
      __sb.Append(",Where_id: ");
      __sb.Append(Where_id);
      __sb.Append(",ServerName: ");
      __sb.Append(ServerName);
      __sb.Append(",Sex: ");
      __sb.Append(Sex);
      __sb.Append(",PlayerLevel: ");
      __sb.Append(PlayerLevel);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",ExpNextLevel: ");
      __sb.Append(ExpNextLevel);
      __sb.Append(",VipLvl: ");
      __sb.Append(VipLvl);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Token: ");
      __sb.Append(Token);
      __sb.Append(",Technique: ");
      __sb.Append(Technique);
      __sb.Append(",Adam_war: ");
      __sb.Append(Adam_war);
      __sb.Append(",Knowledge_value: ");
      __sb.Append(Knowledge_value);
      __sb.Append(",FreeAddPotential: ");
      __sb.Append(FreeAddPotential);
      __sb.Append(",Clan: ");
      __sb.Append(Clan);
      __sb.Append(",ExpandConsume_gold: ");
      __sb.Append(ExpandConsume_gold);
      __sb.Append(",Challenge_num: ");
      __sb.Append(Challenge_num);
      __sb.Append(",Ranking_id: ");
      __sb.Append(Ranking_id);
      __sb.Append(",Map_id: ");
      __sb.Append(Map_id);
      __sb.Append(",Map_persent: ");
      __sb.Append(Map_persent);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Fighting_capacity: ");
      __sb.Append(Fighting_capacity);
      __sb.Append(",Game_year: ");
      __sb.Append(Game_year);
      __sb.Append(",Direction: ");
      __sb.Append(Direction);
      __sb.Append(",Official_level: ");
      __sb.Append(Official_level);
      __sb.Append(",Population: ");
      __sb.Append(Population);
      __sb.Append(",Area: ");
      __sb.Append(Area);
      __sb.Append(",Guanzhi_level: ");
      __sb.Append(Guanzhi_level);
      __sb.Append(",PlayerAttribute: ");
      // Nested records are tested for null and print as <null>; otherwise their own ToString text
      // is embedded.
      __sb.Append(PlayerAttribute== null ? "<null>" : PlayerAttribute.ToString());
      __sb.Append(",PlayerResources: ");
      __sb.Append(PlayerResources== null ? "<null>" : PlayerResources.ToString());
      __sb.Append(",AttributeList: ");
      // The list is appended as an object, so its text comes from List's ToString rather than from
      // the entries, and a null list adds nothing.
      __sb.Append(AttributeList);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Initiative: ");
      __sb.Append(Initiative);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
