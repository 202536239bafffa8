namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerFightResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields hold the values, and __isset tracks separately whether each counts as
    /// present. A value-typed field such as an int of 0 cannot show by itself whether it was
    /// received.
    /// </summary>
    private int _id;
    private bool _isSucc;
    private int _scene;
    private string _attackerName;
    private string _targetName;
    private int _attacker_fighting_capacity;
    private int _target_fighting_capacity;
    /// <summary>
    /// Each side has its own map from a byte key to per-entry struct data. Keys are unique within a
    /// map, so a byte key can address at most 256 entries.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, FightFriendDataResponse> _attackerFriend;
    private System.Collections.Generic.Dictionary<byte, FightFriendDataResponse> _targetFriend;
    /// <summary>
    /// An ordered list of actions. Read appends them in wire order and Write emits them in list
    /// order, so the sequence survives a round trip.
    /// </summary>
    private System.Collections.Generic.List<FightActionResponse> _fightActionList;
    private int _leader_id;
    private int _general_id;
    private int _fight_time;
    private bool _isPass;
    private bool _isLast;
    private int _result_type;
    private int _attackerLoss;
    private int _targetLoss;
    private int _money;
    private int _exploit;
    private int _prestige;
    private int _adam_war;
    private int _food;
    private int _technique;
    private int _fragment;
    private int _exp;
    private int _general_soul;
    private string _itemName;
    private int _itemImage;
    private byte _trait;
    /// <summary>
    /// Award entries, each a ResourceResponse struct, serialised in list order.
    /// </summary>
    private System.Collections.Generic.List<ResourceResponse> _listAward;
    private string _fight_share_name;
    /// <summary>
    /// A plain int list for each side. Elements are written as I32 values, with the count taken
    /// from the list at write time.
    /// </summary>
    private System.Collections.Generic.List<int> _attacker_banner;
    private System.Collections.Generic.List<int> _target_banner;
    /// <summary>
    /// Stored and sent as an int (field 35, I32), not a bool, so any integer value round-trips
    /// unchanged.
    /// </summary>
    private int _isFightStrategy;
    private int _attacker_strategy;
    private int _target_strategy;
    private int _strategy_restrain;
    private int _attacker_strategy_icon;
    private string _attacker_strategy_name;
    private int _target_strategy_icon;
    private string _target_strategy_name;
    /// <summary>
    /// Three byte-to-int maps with one shape. Write emits each as a map of Byte keys to I32 values,
    /// and Read rebuilds each one entry by entry.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attackerStrategyAttributeMap;
    private System.Collections.Generic.Dictionary<byte, int> _targetStrategyAttributeMap;
    private System.Collections.Generic.Dictionary<byte, int> _restrainStrategyAttributeMap;
    private System.Collections.Generic.List<PlayerFightScoreResponse> _defeat_score;
    private System.Collections.Generic.List<FightStrategyResponse> _listFightStrategy;
    private System.Collections.Generic.List<BorrowGeneralResponse> _borrowGeneralList;
    /// <summary>
    /// Nested structs. Each is written inside field 49 or 50 through its own Write. Read replaces
    /// any existing instance with a new one before filling it.
    /// </summary>
    private PlunderGarrisonResponse _plunderGarrison;
    private QuestionResponse _questionResponse;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Every setter in this class follows this pattern: assignment marks the field present even
        // when the value equals the default, so Id = 0 is still written as field 1.
        __isset.id = true;
        this._id = value;
      }
    }

    public bool IsSucc
    {
      get
      {
        return _isSucc;
      }
      set
      {
        // For bools, the flag is what separates an explicit false from an absent field. After
        // Read, IsSucc false with __isset.isSucc true means the sender wrote false.
        __isset.isSucc = true;
        this._isSucc = value;
      }
    }

    public int Scene
    {
      get
      {
        return _scene;
      }
      set
      {
        __isset.scene = true;
        this._scene = value;
      }
    }

    public string AttackerName
    {
      get
      {
        return _attackerName;
      }
      set
      {
        // Assigning null still raises the flag. Write also requires strings to be non-null, so a
        // null name is simply left out of the output.
        __isset.attackerName = true;
        this._attackerName = value;
      }
    }

    public string TargetName
    {
      get
      {
        return _targetName;
      }
      set
      {
        __isset.targetName = true;
        this._targetName = value;
      }
    }

    public int Attacker_fighting_capacity
    {
      get
      {
        return _attacker_fighting_capacity;
      }
      set
      {
        __isset.attacker_fighting_capacity = true;
        this._attacker_fighting_capacity = value;
      }
    }

    public int Target_fighting_capacity
    {
      get
      {
        return _target_fighting_capacity;
      }
      set
      {
        __isset.target_fighting_capacity = true;
        this._target_fighting_capacity = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, FightFriendDataResponse> AttackerFriend
    {
      get
      {
        return _attackerFriend;
      }
      set
      {
        // The setter stores the dictionary reference as given, so later changes to the caller's
        // dictionary show up in the next Write.
        __isset.attackerFriend = true;
        this._attackerFriend = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, FightFriendDataResponse> TargetFriend
    {
      get
      {
        return _targetFriend;
      }
      set
      {
        __isset.targetFriend = true;
        this._targetFriend = value;
      }
    }

    public System.Collections.Generic.List<FightActionResponse> FightActionList
    {
      get
      {
        return _fightActionList;
      }
      set
      {
        __isset.fightActionList = true;
        this._fightActionList = value;
      }
    }

    public int Leader_id
    {
      get
      {
        return _leader_id;
      }
      set
      {
        __isset.leader_id = true;
        this._leader_id = value;
      }
    }

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public int Fight_time
    {
      get
      {
        return _fight_time;
      }
      set
      {
        __isset.fight_time = true;
        this._fight_time = value;
      }
    }

    public bool IsPass
    {
      get
      {
        return _isPass;
      }
      set
      {
        __isset.isPass = true;
        this._isPass = value;
      }
    }

    public bool IsLast
    {
      get
      {
        return _isLast;
      }
      set
      {
        __isset.isLast = true;
        this._isLast = value;
      }
    }

    public int Result_type
    {
      get
      {
        return _result_type;
      }
      set
      {
        __isset.result_type = true;
        this._result_type = value;
      }
    }

    public int AttackerLoss
    {
      get
      {
        return _attackerLoss;
      }
      set
      {
        __isset.attackerLoss = true;
        this._attackerLoss = value;
      }
    }

    public int TargetLoss
    {
      get
      {
        return _targetLoss;
      }
      set
      {
        __isset.targetLoss = true;
        this._targetLoss = value;
      }
    }

    public int Money
    {
      get
      {
        return _money;
      }
      set
      {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Exploit
    {
      get
      {
        return _exploit;
      }
      set
      {
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public int Prestige
    {
      get
      {
        return _prestige;
      }
      set
      {
        __isset.prestige = true;
        this._prestige = value;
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

    public int Food
    {
      get
      {
        return _food;
      }
      set
      {
        __isset.food = true;
        this._food = value;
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

    public int Fragment
    {
      get
      {
        return _fragment;
      }
      set
      {
        __isset.fragment = true;
        this._fragment = value;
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

    public int General_soul
    {
      get
      {
        return _general_soul;
      }
      set
      {
        __isset.general_soul = true;
        this._general_soul = value;
      }
    }

    public string ItemName
    {
      get
      {
        return _itemName;
      }
      set
      {
        __isset.itemName = true;
        this._itemName = value;
      }
    }

    public int ItemImage
    {
      get
      {
        return _itemImage;
      }
      set
      {
        __isset.itemImage = true;
        this._itemImage = value;
      }
    }

    public byte Trait
    {
      get
      {
        return _trait;
      }
      set
      {
        __isset.trait = true;
        this._trait = value;
      }
    }

    public System.Collections.Generic.List<ResourceResponse> ListAward
    {
      get
      {
        return _listAward;
      }
      set
      {
        __isset.listAward = true;
        this._listAward = value;
      }
    }

    public string Fight_share_name
    {
      get
      {
        return _fight_share_name;
      }
      set
      {
        __isset.fight_share_name = true;
        this._fight_share_name = value;
      }
    }

    public System.Collections.Generic.List<int> Attacker_banner
    {
      get
      {
        return _attacker_banner;
      }
      set
      {
        __isset.attacker_banner = true;
        this._attacker_banner = value;
      }
    }

    public System.Collections.Generic.List<int> Target_banner
    {
      get
      {
        return _target_banner;
      }
      set
      {
        __isset.target_banner = true;
        this._target_banner = value;
      }
    }

    public int IsFightStrategy
    {
      get
      {
        return _isFightStrategy;
      }
      set
      {
        __isset.isFightStrategy = true;
        this._isFightStrategy = value;
      }
    }

    public int Attacker_strategy
    {
      get
      {
        return _attacker_strategy;
      }
      set
      {
        __isset.attacker_strategy = true;
        this._attacker_strategy = value;
      }
    }

    public int Target_strategy
    {
      get
      {
        return _target_strategy;
      }
      set
      {
        __isset.target_strategy = true;
        this._target_strategy = value;
      }
    }

    public int Strategy_restrain
    {
      get
      {
        return _strategy_restrain;
      }
      set
      {
        __isset.strategy_restrain = true;
        this._strategy_restrain = value;
      }
    }

    public int Attacker_strategy_icon
    {
      get
      {
        return _attacker_strategy_icon;
      }
      set
      {
        __isset.attacker_strategy_icon = true;
        this._attacker_strategy_icon = value;
      }
    }

    public string Attacker_strategy_name
    {
      get
      {
        return _attacker_strategy_name;
      }
      set
      {
        __isset.attacker_strategy_name = true;
        this._attacker_strategy_name = value;
      }
    }

    public int Target_strategy_icon
    {
      get
      {
        return _target_strategy_icon;
      }
      set
      {
        __isset.target_strategy_icon = true;
        this._target_strategy_icon = value;
      }
    }

    public string Target_strategy_name
    {
      get
      {
        return _target_strategy_name;
      }
      set
      {
        __isset.target_strategy_name = true;
        this._target_strategy_name = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> AttackerStrategyAttributeMap
    {
      get
      {
        return _attackerStrategyAttributeMap;
      }
      set
      {
        __isset.attackerStrategyAttributeMap = true;
        this._attackerStrategyAttributeMap = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> TargetStrategyAttributeMap
    {
      get
      {
        return _targetStrategyAttributeMap;
      }
      set
      {
        __isset.targetStrategyAttributeMap = true;
        this._targetStrategyAttributeMap = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> RestrainStrategyAttributeMap
    {
      get
      {
        return _restrainStrategyAttributeMap;
      }
      set
      {
        __isset.restrainStrategyAttributeMap = true;
        this._restrainStrategyAttributeMap = value;
      }
    }

    public System.Collections.Generic.List<PlayerFightScoreResponse> Defeat_score
    {
      get
      {
        return _defeat_score;
      }
      set
      {
        __isset.defeat_score = true;
        this._defeat_score = value;
      }
    }

    public System.Collections.Generic.List<FightStrategyResponse> ListFightStrategy
    {
      get
      {
        return _listFightStrategy;
      }
      set
      {
        __isset.listFightStrategy = true;
        this._listFightStrategy = value;
      }
    }

    public System.Collections.Generic.List<BorrowGeneralResponse> BorrowGeneralList
    {
      get
      {
        return _borrowGeneralList;
      }
      set
      {
        __isset.borrowGeneralList = true;
        this._borrowGeneralList = value;
      }
    }

    public PlunderGarrisonResponse PlunderGarrison
    {
      get
      {
        return _plunderGarrison;
      }
      set
      {
        __isset.plunderGarrison = true;
        this._plunderGarrison = value;
      }
    }

    public QuestionResponse QuestionResponse
    {
      get
      {
        return _questionResponse;
      }
      set
      {
        __isset.questionResponse = true;
        this._questionResponse = value;
      }
    }


    /// <summary>
    /// Public presence flags, one per field, all false on a new instance. They can be written
    /// directly. Clearing a flag drops that field from the next Write without changing its value.
    /// Raising a flag on an untouched value-typed field makes Write emit its default.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool isSucc;
      public bool scene;
      public bool attackerName;
      public bool targetName;
      public bool attacker_fighting_capacity;
      public bool target_fighting_capacity;
      public bool attackerFriend;
      public bool targetFriend;
      public bool fightActionList;
      public bool leader_id;
      public bool general_id;
      public bool fight_time;
      public bool isPass;
      public bool isLast;
      public bool result_type;
      public bool attackerLoss;
      public bool targetLoss;
      public bool money;
      public bool exploit;
      public bool prestige;
      public bool adam_war;
      public bool food;
      public bool technique;
      public bool fragment;
      public bool exp;
      public bool general_soul;
      public bool itemName;
      public bool itemImage;
      public bool trait;
      public bool listAward;
      public bool fight_share_name;
      public bool attacker_banner;
      public bool target_banner;
      public bool isFightStrategy;
      public bool attacker_strategy;
      public bool target_strategy;
      public bool strategy_restrain;
      public bool attacker_strategy_icon;
      public bool attacker_strategy_name;
      public bool target_strategy_icon;
      public bool target_strategy_name;
      public bool attackerStrategyAttributeMap;
      public bool targetStrategyAttributeMap;
      public bool restrainStrategyAttributeMap;
      public bool defeat_score;
      public bool listFightStrategy;
      public bool borrowGeneralList;
      public bool plunderGarrison;
      public bool questionResponse;
    }

    /// <summary>
    /// Leaves every field at its default and every flag false, so writing a fresh instance emits
    /// only the stop marker.
    /// </summary>
    public PlayerFightResponse() {
    }

    /// <summary>
    /// Fills this instance from iprot by looping over field headers until a Stop header. Only
    /// fields present in the stream are assigned; absent ones keep their earlier values and flags.
    /// Reusing an instance for a second Read can therefore leave data from the first.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each header gives a wire type and a numeric ID. Names are not consulted, so a field is
        // identified by its ID alone.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop-typed header ends the struct. It is checked before the switch so that its ID is
        // never dispatched.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is on the ID, but every case also checks the wire type. On a mismatch, such as
        // field 1 arriving as String, the value is skipped so the stream stays aligned, and the
        // property keeps its previous value and flag.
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
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Assigning through the property rather than the backing field is what raises the
              // presence flag for values that were read.
              IsSucc = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Scene = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // A String header is required. The value is stored as received, including an empty
            // string, which Write would send back because it is non-null.
            if (field.Type == Thrift.Protocol.TType.String) {
              AttackerName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              TargetName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attacker_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary is created before any entries are read, so a received map
                // replaces any earlier AttackerFriend rather than merging into it.
                AttackerFriend = new System.Collections.Generic.Dictionary<byte, FightFriendDataResponse>();
                // The map header supplies the entry count, and the loop reads exactly that many
                // pairs: a byte key, then a full FightFriendDataResponse struct.
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  FightFriendDataResponse _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = new FightFriendDataResponse();
                  _val4.Read(iprot);
                  // Indexer assignment makes a repeated key overwrite its earlier entry instead of
                  // throwing. For example, a header count of 3 with keys 1, 2, 1 leaves two
                  // entries, and the second value for key 1 wins.
                  AttackerFriend[_key3] = _val4;
                }
                // ReadMapEnd pairs with ReadMapBegin and must come after the last entry and before
                // the outer ReadFieldEnd.
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Decoded the same way as AttackerFriend, but kept in its own map under ID 9.
                TargetFriend = new System.Collections.Generic.Dictionary<byte, FightFriendDataResponse>();
                Thrift.Protocol.TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  byte _key7;
                  FightFriendDataResponse _val8;
                  _key7 = iprot.ReadByte();
                  _val8 = new FightFriendDataResponse();
                  _val8.Read(iprot);
                  TargetFriend[_key7] = _val8;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Elements are added in stream order. A list header with count 0 still yields an
                // empty, non-null list with its flag raised.
                FightActionList = new System.Collections.Generic.List<FightActionResponse>();
                Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
                for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                {
                  FightActionResponse _elem11;
                  _elem11 = new FightActionResponse();
                  // Each element reads itself from the same protocol, through its own stop marker,
                  // before the next element begins.
                  _elem11.Read(iprot);
                  FightActionList.Add(_elem11);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Leader_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsPass = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsLast = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Result_type is stored as a raw int. Read does not check it against any range, so
              // any I32 is accepted.
              Result_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerLoss = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetLoss = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Counters from Money through General_soul (IDs 19 to 27) are plain I32s taken as
              // received, including negative values. None is validated or clamped here.
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Adam_war = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Food = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Technique = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fragment = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemImage = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // A single-byte field. It is read with the protocol's byte call only under a Byte
              // header and stored in a C# byte.
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Decoded like FightActionList: a fresh list, then count-many ResourceResponse
                // structs appended in order.
                ListAward = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  ResourceResponse _elem14;
                  _elem14 = new ResourceResponse();
                  _elem14.Read(iprot);
                  ListAward.Add(_elem14);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_share_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Attacker_banner = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list15 = iprot.ReadListBegin();
                for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                {
                  int _elem17;
                  // Banner lists hold bare I32 values, so each element is one ReadI32 with no
                  // per-element struct framing.
                  _elem17 = iprot.ReadI32();
                  Attacker_banner.Add(_elem17);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Target_banner = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list18 = iprot.ReadListBegin();
                for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                {
                  int _elem20;
                  _elem20 = iprot.ReadI32();
                  Target_banner.Add(_elem20);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            // Accepted only as I32. A Bool-typed field 35 would be skipped, because this member is
            // an int.
            if (field.Type == Thrift.Protocol.TType.I32) {
              IsFightStrategy = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attacker_strategy = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_strategy = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 38:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Strategy_restrain = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attacker_strategy_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Strategy names arrive as String fields 40 and 42. In the ID sequence they sit
              // between their icon IDs 39 and 41.
              Attacker_strategy_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_strategy_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == Thrift.Protocol.TType.String) {
              Target_strategy_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                AttackerStrategyAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map21 = iprot.ReadMapBegin();
                for( int _i22 = 0; _i22 < _map21.Count; ++_i22)
                {
                  byte _key23;
                  int _val24;
                  // Each entry is read as a byte key followed by an I32 value, the same order
                  // Write uses.
                  _key23 = iprot.ReadByte();
                  _val24 = iprot.ReadI32();
                  AttackerStrategyAttributeMap[_key23] = _val24;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                TargetStrategyAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map25 = iprot.ReadMapBegin();
                for( int _i26 = 0; _i26 < _map25.Count; ++_i26)
                {
                  byte _key27;
                  int _val28;
                  _key27 = iprot.ReadByte();
                  _val28 = iprot.ReadI32();
                  TargetStrategyAttributeMap[_key27] = _val28;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 45:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // The third byte-to-int map, under ID 45. As with the others, a duplicate key
                // keeps its last value.
                RestrainStrategyAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map29 = iprot.ReadMapBegin();
                for( int _i30 = 0; _i30 < _map29.Count; ++_i30)
                {
                  byte _key31;
                  int _val32;
                  _key31 = iprot.ReadByte();
                  _val32 = iprot.ReadI32();
                  RestrainStrategyAttributeMap[_key31] = _val32;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 46:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // IDs 46 to 48 (Defeat_score, ListFightStrategy and BorrowGeneralList) all decode
                // as lists of structs, with each element reading itself in turn.
                Defeat_score = new System.Collections.Generic.List<PlayerFightScoreResponse>();
                Thrift.Protocol.TList _list33 = iprot.ReadListBegin();
                for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
                {
                  PlayerFightScoreResponse _elem35;
                  _elem35 = new PlayerFightScoreResponse();
                  _elem35.Read(iprot);
                  Defeat_score.Add(_elem35);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 47:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ListFightStrategy = new System.Collections.Generic.List<FightStrategyResponse>();
                Thrift.Protocol.TList _list36 = iprot.ReadListBegin();
                for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
                {
                  FightStrategyResponse _elem38;
                  _elem38 = new FightStrategyResponse();
                  _elem38.Read(iprot);
                  ListFightStrategy.Add(_elem38);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 48:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                BorrowGeneralList = new System.Collections.Generic.List<BorrowGeneralResponse>();
                Thrift.Protocol.TList _list39 = iprot.ReadListBegin();
                for( int _i40 = 0; _i40 < _list39.Count; ++_i40)
                {
                  BorrowGeneralResponse _elem41;
                  _elem41 = new BorrowGeneralResponse();
                  _elem41.Read(iprot);
                  BorrowGeneralList.Add(_elem41);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 49:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new PlunderGarrisonResponse is assigned through the property first, which
              // raises its flag, and is then filled by its own Read.
              PlunderGarrison = new PlunderGarrisonResponse();
              PlunderGarrison.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The property has the same name as its type. In a new expression, a bare
              // QuestionResponse names the type. In QuestionResponse.Read, the name goes through
              // the property, so the call fills the instance just assigned.
              QuestionResponse = new QuestionResponse();
              QuestionResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 51, are consumed and discarded, so extra fields from a sender do
          // not stop decoding.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every non-stop field, whether it was stored or skipped, which
        // keeps the field framing balanced.
        iprot.ReadFieldEnd();
      }
      // Closes the struct opened by ReadStructBegin, leaving the protocol just past this struct
      // for any enclosing reader.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Serialises the present fields in ascending ID order between the struct's begin and a stop
    /// marker. Value-typed fields need only their flag. Strings, collections and nested structs
    /// need both their flag and a non-null value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      // The struct name goes to the protocol, but Read in this class identifies fields by ID only,
      // never by name.
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightResponse");
      oprot.WriteStructBegin(struc);
      // One field descriptor is refilled with name, type and ID before each WriteFieldBegin, so
      // every block must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: a fresh instance with only Id = 12 set emits just field 1 as I32 12, followed by
      // the stop marker.
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // An unset IsSucc is left out entirely, while one set to false is written, so the reader can
      // tell the two apart.
      if (__isset.isSucc) {
        field.Name = "isSucc";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSucc);
        oprot.WriteFieldEnd();
      }
      if (__isset.scene) {
        field.Name = "scene";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Scene);
        oprot.WriteFieldEnd();
      }
      // Both conditions matter. AttackerName = null raises the flag, and this null check keeps the
      // null from reaching WriteString.
      if (AttackerName != null && __isset.attackerName) {
        field.Name = "attackerName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AttackerName);
        oprot.WriteFieldEnd();
      }
      if (TargetName != null && __isset.targetName) {
        field.Name = "targetName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TargetName);
        oprot.WriteFieldEnd();
      }
      if (__isset.attacker_fighting_capacity) {
        field.Name = "attacker_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attacker_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_fighting_capacity) {
        field.Name = "target_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      // The map is written only when it is flagged and non-null. An empty dictionary is still
      // written, as a map header with count 0.
      if (AttackerFriend != null && __isset.attackerFriend) {
        field.Name = "attackerFriend";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Byte keys and Struct values with the current Count. That count
          // must match the number of entries the loop below writes.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, AttackerFriend.Count));
          // Entries go out in the dictionary's enumeration order, so their order on the wire need
          // not match insertion order or key order.
          foreach (byte _iter42 in AttackerFriend.Keys)
          {
            oprot.WriteByte(_iter42);
            // Each value is looked up by key and writes itself. Values must be non-null, because
            // Write is called on each one directly.
            AttackerFriend[_iter42].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TargetFriend != null && __isset.targetFriend) {
        field.Name = "targetFriend";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, TargetFriend.Count));
          foreach (byte _iter43 in TargetFriend.Keys)
          {
            oprot.WriteByte(_iter43);
            TargetFriend[_iter43].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FightActionList != null && __isset.fightActionList) {
        field.Name = "fightActionList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries element type Struct and the count, then each action writes
          // itself in list order. Elements must be non-null for the same reason as map values.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FightActionList.Count));
          foreach (FightActionResponse _iter44 in FightActionList)
          {
            _iter44.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.leader_id) {
        field.Name = "leader_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Leader_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_time) {
        field.Name = "fight_time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_time);
        oprot.WriteFieldEnd();
      }
      if (__isset.isPass) {
        field.Name = "isPass";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPass);
        oprot.WriteFieldEnd();
      }
      if (__isset.isLast) {
        field.Name = "isLast";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsLast);
        oprot.WriteFieldEnd();
      }
      if (__isset.result_type) {
        field.Name = "result_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Result_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackerLoss) {
        field.Name = "attackerLoss";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerLoss);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetLoss) {
        field.Name = "targetLoss";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetLoss);
        oprot.WriteFieldEnd();
      }
      // Counter fields 19 to 27 each emit an I32 whenever they are flagged, so a reward explicitly
      // set to 0 is still sent.
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.adam_war) {
        field.Name = "adam_war";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Adam_war);
        oprot.WriteFieldEnd();
      }
      if (__isset.food) {
        field.Name = "food";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Food);
        oprot.WriteFieldEnd();
      }
      if (__isset.technique) {
        field.Name = "technique";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Technique);
        oprot.WriteFieldEnd();
      }
      if (__isset.fragment) {
        field.Name = "fragment";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fragment);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemImage) {
        field.Name = "itemImage";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemImage);
        oprot.WriteFieldEnd();
      }
      // Trait is written as one byte under ID 30, matching the Byte check in Read.
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      // Emitted like FightActionList: Struct element type and the current Count, then each
      // ResourceResponse in order.
      if (ListAward != null && __isset.listAward) {
        field.Name = "listAward";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAward.Count));
          foreach (ResourceResponse _iter45 in ListAward)
          {
            _iter45.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Fight_share_name != null && __isset.fight_share_name) {
        field.Name = "fight_share_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_share_name);
        oprot.WriteFieldEnd();
      }
      if (Attacker_banner != null && __isset.attacker_banner) {
        field.Name = "attacker_banner";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        {
          // Banner lists declare I32 elements and write each int directly. For example, [3, 7]
          // becomes a header with count 2 followed by two I32 values.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Attacker_banner.Count));
          foreach (int _iter46 in Attacker_banner)
          {
            oprot.WriteI32(_iter46);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Target_banner != null && __isset.target_banner) {
        field.Name = "target_banner";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Target_banner.Count));
          foreach (int _iter47 in Target_banner)
          {
            oprot.WriteI32(_iter47);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Sent as I32, matching Read's I32 check. If it were written as another type, a reader would
      // skip it.
      if (__isset.isFightStrategy) {
        field.Name = "isFightStrategy";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IsFightStrategy);
        oprot.WriteFieldEnd();
      }
      if (__isset.attacker_strategy) {
        field.Name = "attacker_strategy";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attacker_strategy);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_strategy) {
        field.Name = "target_strategy";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_strategy);
        oprot.WriteFieldEnd();
      }
      if (__isset.strategy_restrain) {
        field.Name = "strategy_restrain";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Strategy_restrain);
        oprot.WriteFieldEnd();
      }
      if (__isset.attacker_strategy_icon) {
        field.Name = "attacker_strategy_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 39;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attacker_strategy_icon);
        oprot.WriteFieldEnd();
      }
      // The icon and the name are separate fields. Only the name block needs a null check, because
      // the icon is an int.
      if (Attacker_strategy_name != null && __isset.attacker_strategy_name) {
        field.Name = "attacker_strategy_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 40;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Attacker_strategy_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_strategy_icon) {
        field.Name = "target_strategy_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 41;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_strategy_icon);
        oprot.WriteFieldEnd();
      }
      if (Target_strategy_name != null && __isset.target_strategy_name) {
        field.Name = "target_strategy_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 42;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_strategy_name);
        oprot.WriteFieldEnd();
      }
      if (AttackerStrategyAttributeMap != null && __isset.attackerStrategyAttributeMap) {
        field.Name = "attackerStrategyAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 43;
        oprot.WriteFieldBegin(field);
        {
          // Writes a map header of Byte keys and I32 values, then each key and its looked-up
          // value. The same layout serves IDs 43 to 45.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttackerStrategyAttributeMap.Count));
          foreach (byte _iter48 in AttackerStrategyAttributeMap.Keys)
          {
            oprot.WriteByte(_iter48);
            oprot.WriteI32(AttackerStrategyAttributeMap[_iter48]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TargetStrategyAttributeMap != null && __isset.targetStrategyAttributeMap) {
        field.Name = "targetStrategyAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 44;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, TargetStrategyAttributeMap.Count));
          foreach (byte _iter49 in TargetStrategyAttributeMap.Keys)
          {
            oprot.WriteByte(_iter49);
            oprot.WriteI32(TargetStrategyAttributeMap[_iter49]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RestrainStrategyAttributeMap != null && __isset.restrainStrategyAttributeMap) {
        field.Name = "restrainStrategyAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 45;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, RestrainStrategyAttributeMap.Count));
          foreach (byte _iter50 in RestrainStrategyAttributeMap.Keys)
          {
            oprot.WriteByte(_iter50);
            oprot.WriteI32(RestrainStrategyAttributeMap[_iter50]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Lists of structs under IDs 46 to 48 share one pattern: flagged and non-null, a Struct
      // element header with Count, then each element's Write.
      if (Defeat_score != null && __isset.defeat_score) {
        field.Name = "defeat_score";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 46;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Defeat_score.Count));
          foreach (PlayerFightScoreResponse _iter51 in Defeat_score)
          {
            _iter51.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ListFightStrategy != null && __isset.listFightStrategy) {
        field.Name = "listFightStrategy";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 47;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListFightStrategy.Count));
          foreach (FightStrategyResponse _iter52 in ListFightStrategy)
          {
            _iter52.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BorrowGeneralList != null && __isset.borrowGeneralList) {
        field.Name = "borrowGeneralList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 48;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BorrowGeneralList.Count));
          foreach (BorrowGeneralResponse _iter53 in BorrowGeneralList)
          {
            _iter53.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Nested structs are written inline between field begin and end. Their own Write adds their
      // fields and their own stop marker.
      if (PlunderGarrison != null && __isset.plunderGarrison) {
        field.Name = "plunderGarrison";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 49;
        oprot.WriteFieldBegin(field);
        PlunderGarrison.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Here QuestionResponse is the property, not the type, both in the null check and in the
      // Write call.
      if (QuestionResponse != null && __isset.questionResponse) {
        field.Name = "questionResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 50;
        oprot.WriteFieldBegin(field);
        QuestionResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read. Without it, a reader would take the
      // following bytes as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line debug string of every member in field order and ignores __isset, so unset
    /// value-typed fields show their defaults, such as 0 or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerFightResponse(");
      __sb.Append("Id: ");
      // Value types are appended directly: ints as decimal text and bools as True or False.
      __sb.Append(Id);
      __sb.Append(",IsSucc: ");
      __sb.Append(IsSucc);
      __sb.Append(",Scene: ");
      __sb.Append(Scene);
      __sb.Append(",AttackerName: ");
      // Appending a null string adds nothing, so a missing name leaves the label with an empty
      // value rather than a null marker.
      __sb.Append(AttackerName);
      __sb.Append(",TargetName: ");
      __sb.Append(TargetName);
      __sb.Append(",Attacker_fighting_capacity: ");
      __sb.Append(Attacker_fighting_capacity);
      __sb.Append(",Target_fighting_capacity: ");
      __sb.Append(Target_fighting_capacity);
      __sb.Append(",AttackerFriend: ");
      // Collections are passed to Append as objects, so the text shows each collection's ToString
      // result (for Dictionary and List, the type name) rather than its entries.
      __sb.Append(AttackerFriend);
      __sb.Append(",TargetFriend: ");
      __sb.Append(TargetFriend);
      __sb.Append(",FightActionList: ");
      __sb.Append(FightActionList);
      __sb.Append(",Leader_id: ");
      __sb.Append(Leader_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Fight_time: ");
      __sb.Append(Fight_time);
      __sb.Append(",IsPass: ");
      __sb.Append(IsPass);
      __sb.Append(",IsLast: ");
      __sb.Append(IsLast);
      __sb.Append(",Result_type: ");
      __sb.Append(Result_type);
      __sb.Append(",AttackerLoss: ");
      __sb.Append(AttackerLoss);
      __sb.Append(",TargetLoss: ");
      __sb.Append(TargetLoss);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Adam_war: ");
      __sb.Append(Adam_war);
      __sb.Append(",Food: ");
      __sb.Append(Food);
      __sb.Append(",Technique: ");
      __sb.Append(Technique);
      __sb.Append(",Fragment: ");
      __sb.Append(Fragment);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",General_soul: ");
      __sb.Append(General_soul);
      __sb.Append(",ItemName: ");
      __sb.Append(ItemName);
      __sb.Append(",ItemImage: ");
      __sb.Append(ItemImage);
      __sb.Append(",Trait: ");
      // Trait is a byte, so it appears as a number from 0 to 255.
      __sb.Append(Trait);
      __sb.Append(",ListAward: ");
      __sb.Append(ListAward);
      __sb.Append(",Fight_share_name: ");
      __sb.Append(Fight_share_name);
      __sb.Append(",Attacker_banner: ");
      __sb.Append(Attacker_banner);
      __sb.Append(",Target_banner: ");
      __sb.Append(Target_banner);
      __sb.Append(",IsFightStrategy: ");
      __sb.Append(IsFightStrategy);
      __sb.Append(",Attacker_strategy: ");
      __sb.Append(Attacker_strategy);
      __sb.Append(",Target_strategy: ");
      __sb.Append(Target_strategy);
      __sb.Append(",Strategy_restrain: ");
      __sb.Append(Strategy_restrain);
      __sb.Append(",Attacker_strategy_icon: ");
      __sb.Append(Attacker_strategy_icon);
      __sb.Append(",Attacker_strategy_name: ");
      __sb.Append(Attacker_strategy_name);
      __sb.Append(",Target_strategy_icon: ");
      __sb.Append(Target_strategy_icon);
      __sb.Append(",Target_strategy_name: ");
      __sb.Append(Target_strategy_name);
      __sb.Append(",AttackerStrategyAttributeMap: ");
      __sb.Append(AttackerStrategyAttributeMap);
      __sb.Append(",TargetStrategyAttributeMap: ");
      __sb.Append(TargetStrategyAttributeMap);
      __sb.Append(",RestrainStrategyAttributeMap: ");
      __sb.Append(RestrainStrategyAttributeMap);
      __sb.Append(",Defeat_score: ");
      __sb.Append(Defeat_score);
      __sb.Append(",ListFightStrategy: ");
      __sb.Append(ListFightStrategy);
      __sb.Append(",BorrowGeneralList: ");
      __sb.Append(BorrowGeneralList);
      __sb.Append(",PlunderGarrison: ");
      // Nested structs are expanded with their own ToString, and a null one prints <null>, unlike
      // null strings, which print as empty.
      __sb.Append(PlunderGarrison== null ? "<null>" : PlunderGarrison.ToString());
      __sb.Append(",QuestionResponse: ");
      __sb.Append(QuestionResponse== null ? "<null>" : QuestionResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
