/*
 * Carries a battle response as a Thrift struct: an integer respType, a bool and a checkpoint name
 * string. It also holds three lists of nested structs, a ResourceListResponse struct and an
 * int-to-string map. As in the element types, setters raise __isset flags, and Write sends
 * flagged, non-null fields in ID order. Read rebuilds each collection from its header count,
 * calling Read on a fresh element for each struct entry. Each nested Read or Write consumes or
 * produces exactly one complete struct, including its stop marker. That is what lets this type and
 * its elements share a single protocol stream in sequence.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BloodyBattleResponse : Thrift.Protocol.TBase
  {
    private int _respType;
    /// <summary>
    /// Collections and the nested struct are reference fields that stay null until they are
    /// assigned or read.
    /// </summary>
    private System.Collections.Generic.List<BloodyBattleCheckpointResponse> _bloodyBattleCheckpointResponse;
    private bool _reciveAllAward;
    private ResourceListResponse _resource;
    private System.Collections.Generic.List<BloodyBattleEmbattleListResponse> _monsterEmbattleList;
    /// <summary>
    /// Maps integer keys to strings. On read, a duplicate key overwrites the earlier entry.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, string> _fightLogIdMap;
    private System.Collections.Generic.List<BloodyBattleEmbattleResponse> _playerEmbattleList;
    private string _checkPointName;

    public int RespType
    {
      get
      {
        return _respType;
      }
      set
      {
        __isset.respType = true;
        this._respType = value;
      }
    }

    /// <summary>
    /// Inside this class the property name is the same as the element type's name. C# resolves new
    /// List&lt;BloodyBattleCheckpointResponse&gt;() to the type and .Add to this property.
    /// </summary>
    public System.Collections.Generic.List<BloodyBattleCheckpointResponse> BloodyBattleCheckpointResponse
    {
      get
      {
        return _bloodyBattleCheckpointResponse;
      }
      set
      {
        // Assigning null still raises the flag, but Write skips the field because it also checks
        // for null.
        __isset.bloodyBattleCheckpointResponse = true;
        this._bloodyBattleCheckpointResponse = value;
      }
    }

    public bool ReciveAllAward
    {
      get
      {
        return _reciveAllAward;
      }
      set
      {
        __isset.reciveAllAward = true;
        this._reciveAllAward = value;
      }
    }

    public ResourceListResponse Resource
    {
      get
      {
        return _resource;
      }
      set
      {
        __isset.resource = true;
        this._resource = value;
      }
    }

    public System.Collections.Generic.List<BloodyBattleEmbattleListResponse> MonsterEmbattleList
    {
      get
      {
        return _monsterEmbattleList;
      }
      set
      {
        __isset.monsterEmbattleList = true;
        this._monsterEmbattleList = value;
      }
    }

    public System.Collections.Generic.Dictionary<int, string> FightLogIdMap
    {
      get
      {
        return _fightLogIdMap;
      }
      set
      {
        __isset.fightLogIdMap = true;
        this._fightLogIdMap = value;
      }
    }

    public System.Collections.Generic.List<BloodyBattleEmbattleResponse> PlayerEmbattleList
    {
      get
      {
        return _playerEmbattleList;
      }
      set
      {
        __isset.playerEmbattleList = true;
        this._playerEmbattleList = value;
      }
    }

    public string CheckPointName
    {
      get
      {
        return _checkPointName;
      }
      set
      {
        __isset.checkPointName = true;
        this._checkPointName = value;
      }
    }


    /// <summary>
    /// One flag per field. For reference fields the flag alone is not enough to get the field
    /// written.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool respType;
      public bool bloodyBattleCheckpointResponse;
      public bool reciveAllAward;
      public bool resource;
      public bool monsterEmbattleList;
      public bool fightLogIdMap;
      public bool playerEmbattleList;
      public bool checkPointName;
    }

    public BloodyBattleResponse() {
    }

    /// <summary>
    /// Each collection case allocates a new container, so a previous list or map is replaced, not
    /// appended to. Fields that are absent keep their old values.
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
              RespType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The loop count comes from the list header, and each element is read as a struct. For
            // example, a header count of 3 makes three fresh instances, each consuming one struct
            // through its own Read.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                BloodyBattleCheckpointResponse = new System.Collections.Generic.List<BloodyBattleCheckpointResponse>();
                // The element type in the header is not compared against Struct. Entries are
                // always parsed as BloodyBattleCheckpointResponse.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  BloodyBattleCheckpointResponse _elem3;
                  _elem3 = new BloodyBattleCheckpointResponse();
                  _elem3.Read(iprot);
                  BloodyBattleCheckpointResponse.Add(_elem3);
                }
                // ReadListEnd must follow the last element so the protocol's container nesting
                // stays balanced before ReadFieldEnd.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              ReciveAllAward = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // The nested struct is created fresh and fills itself from the stream. Its own stop
            // marker ends its Read, and control then returns here.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Resource = new ResourceListResponse();
              Resource.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                MonsterEmbattleList = new System.Collections.Generic.List<BloodyBattleEmbattleListResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  BloodyBattleEmbattleListResponse _elem6;
                  _elem6 = new BloodyBattleEmbattleListResponse();
                  _elem6.Read(iprot);
                  MonsterEmbattleList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Keys are read as I32 and values as strings, without checking the key and value types
            // in the map header.
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                FightLogIdMap = new System.Collections.Generic.Dictionary<int, string>();
                Thrift.Protocol.TMap _map7 = iprot.ReadMapBegin();
                for( int _i8 = 0; _i8 < _map7.Count; ++_i8)
                {
                  int _key9;
                  string _val10;
                  _key9 = iprot.ReadI32();
                  _val10 = iprot.ReadString();
                  // The indexer is used instead of Add, so duplicate keys do not throw. With a
                  // header count of 3 and keys 5, 5, 7, the dictionary ends up with 2 entries, and
                  // key 5 holds the second value.
                  FightLogIdMap[_key9] = _val10;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Elements are the same per-combatant struct type that this response sends in its
                // player list.
                PlayerEmbattleList = new System.Collections.Generic.List<BloodyBattleEmbattleResponse>();
                Thrift.Protocol.TList _list11 = iprot.ReadListBegin();
                for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                {
                  BloodyBattleEmbattleResponse _elem13;
                  _elem13 = new BloodyBattleEmbattleResponse();
                  _elem13.Read(iprot);
                  PlayerEmbattleList.Add(_elem13);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              CheckPointName = iprot.ReadString();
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
    /// Emits fields 1 to 8 in order, then the stop marker. The reference fields need both a set
    /// flag and a non-null value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.respType) {
        field.Name = "respType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RespType);
        oprot.WriteFieldEnd();
      }
      if (BloodyBattleCheckpointResponse != null && __isset.bloodyBattleCheckpointResponse) {
        field.Name = "bloodyBattleCheckpointResponse";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header's count is taken from Count before the elements are written, so the list
          // must not change while Write runs. Each element must be non-null, because its Write is
          // called directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BloodyBattleCheckpointResponse.Count));
          foreach (BloodyBattleCheckpointResponse _iter14 in BloodyBattleCheckpointResponse)
          {
            _iter14.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.reciveAllAward) {
        field.Name = "reciveAllAward";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ReciveAllAward);
        oprot.WriteFieldEnd();
      }
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (MonsterEmbattleList != null && __isset.monsterEmbattleList) {
        field.Name = "monsterEmbattleList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MonsterEmbattleList.Count));
          foreach (BloodyBattleEmbattleListResponse _iter15 in MonsterEmbattleList)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FightLogIdMap != null && __isset.fightLogIdMap) {
        field.Name = "fightLogIdMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // Declares I32 keys and String values with the current entry count. Entries then follow
          // in the dictionary's enumeration order, not sorted by key.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.String, FightLogIdMap.Count));
          foreach (int _iter16 in FightLogIdMap.Keys)
          {
            oprot.WriteI32(_iter16);
            // Each value is looked up again by key while the Keys collection is being enumerated.
            // The dictionary must not be modified during this loop.
            oprot.WriteString(FightLogIdMap[_iter16]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PlayerEmbattleList != null && __isset.playerEmbattleList) {
        field.Name = "playerEmbattleList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerEmbattleList.Count));
          foreach (BloodyBattleEmbattleResponse _iter17 in PlayerEmbattleList)
          {
            _iter17.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The string field is written only when it is non-null and flagged. An empty string still
      // counts as present.
      if (CheckPointName != null && __isset.checkPointName) {
        field.Name = "checkPointName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CheckPointName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Only Resource is expanded with its own ToString, and a null Resource is shown as
    /// "&lt;null&gt;". The lists and the dictionary go through their default ToString, which prints
    /// the collection's type name rather than its elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BloodyBattleResponse(");
      __sb.Append("RespType: ");
      __sb.Append(RespType);
      __sb.Append(",BloodyBattleCheckpointResponse: ");
      __sb.Append(BloodyBattleCheckpointResponse);
      __sb.Append(",ReciveAllAward: ");
      __sb.Append(ReciveAllAward);
      __sb.Append(",Resource: ");
      __sb.Append(Resource== null ? "<null>" : Resource.ToString());
      __sb.Append(",MonsterEmbattleList: ");
      __sb.Append(MonsterEmbattleList);
      __sb.Append(",FightLogIdMap: ");
      __sb.Append(FightLogIdMap);
      __sb.Append(",PlayerEmbattleList: ");
      __sb.Append(PlayerEmbattleList);
      __sb.Append(",CheckPointName: ");
      __sb.Append(CheckPointName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
