/*
 * Describes one strategy entry: scalar values, four maps from byte keys to int values, and a list
 * of StrategyRestrainResponse items. It converts the entry to and from a Thrift struct with field
 * IDs 1 to 12. Every setter flags its field in __isset, and Read assigns through the setters.
 * Write sends a field only when its flag is set and, for reference types, when the value is also
 * non-null. Instances appear as elements inside PlayerStrategyListResponse, whose Read and Write
 * call these methods for each element.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerStrategyResponse : Thrift.Protocol.TBase
  {
    private int _strategy_id;
    private string _strategy_name;
    private byte _strategy_type;
    private int _strategy_level;
    private int _icon;
    private int _consume;
    private bool _isUpgrade;
    /// <summary>
    /// The four maps share one shape, byte keys to int values, and are read and written by
    /// identical loops. A change to one map's key or value type must be made in the field, in Read,
    /// in Write and in the TMap header together.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;
    private System.Collections.Generic.Dictionary<byte, int> _subjoinAttributeMap;
    private System.Collections.Generic.Dictionary<byte, int> _upgradeAttributeMap;
    private System.Collections.Generic.Dictionary<byte, int> _upgradeSubjoinAttributeMap;
    private System.Collections.Generic.List<StrategyRestrainResponse> _restrainList;

    public int Strategy_id
    {
      get
      {
        return _strategy_id;
      }
      set
      {
        __isset.strategy_id = true;
        this._strategy_id = value;
      }
    }

    public string Strategy_name
    {
      get
      {
        return _strategy_name;
      }
      set
      {
        // A null name still marks the flag, but Write omits the field because it tests for null
        // before the flag.
        __isset.strategy_name = true;
        this._strategy_name = value;
      }
    }

    public byte Strategy_type
    {
      get
      {
        return _strategy_type;
      }
      set
      {
        __isset.strategy_type = true;
        this._strategy_type = value;
      }
    }

    public int Strategy_level
    {
      get
      {
        return _strategy_level;
      }
      set
      {
        __isset.strategy_level = true;
        this._strategy_level = value;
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

    public int Consume
    {
      get
      {
        return _consume;
      }
      set
      {
        __isset.consume = true;
        this._consume = value;
      }
    }

    public bool IsUpgrade
    {
      get
      {
        return _isUpgrade;
      }
      set
      {
        // Assigning false still flags the field, so Write sends an explicit false; only an
        // IsUpgrade that was never assigned is left out.
        __isset.isUpgrade = true;
        this._isUpgrade = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> AttributeMap
    {
      get
      {
        return _attributeMap;
      }
      set
      {
        __isset.attributeMap = true;
        this._attributeMap = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> SubjoinAttributeMap
    {
      get
      {
        return _subjoinAttributeMap;
      }
      set
      {
        __isset.subjoinAttributeMap = true;
        this._subjoinAttributeMap = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> UpgradeAttributeMap
    {
      get
      {
        return _upgradeAttributeMap;
      }
      set
      {
        __isset.upgradeAttributeMap = true;
        this._upgradeAttributeMap = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> UpgradeSubjoinAttributeMap
    {
      get
      {
        return _upgradeSubjoinAttributeMap;
      }
      set
      {
        __isset.upgradeSubjoinAttributeMap = true;
        this._upgradeSubjoinAttributeMap = value;
      }
    }

    public System.Collections.Generic.List<StrategyRestrainResponse> RestrainList
    {
      get
      {
        return _restrainList;
      }
      set
      {
        __isset.restrainList = true;
        this._restrainList = value;
      }
    }


    /// <summary>
    /// All flags start false. A PlayerStrategyResponse that is created and never assigned writes
    /// just the stop marker, and reading that back gives an object with every flag false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool strategy_id;
      public bool strategy_name;
      public bool strategy_type;
      public bool strategy_level;
      public bool icon;
      public bool consume;
      public bool isUpgrade;
      public bool attributeMap;
      public bool subjoinAttributeMap;
      public bool upgradeAttributeMap;
      public bool upgradeSubjoinAttributeMap;
      public bool restrainList;
    }

    public PlayerStrategyResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order. The switch handles each ID independently, and the loop
        // ends only on Stop.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Strategy_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Strings are accepted only with wire type String. A mismatched type skips the value
            // and leaves Strategy_name and its flag as they were.
            if (field.Type == Thrift.Protocol.TType.String) {
              Strategy_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Strategy_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Strategy_level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Booleans must arrive as TType.Bool. Otherwise the value is skipped, and IsUpgrade
            // keeps its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsUpgrade = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier one, so a repeated ID 8 discards the
                // entries from its first occurrence. The same holds for IDs 9, 10 and 11 below.
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                // The loop runs the header's count times, each time reading a byte key and then an
                // I32 value. For example, a count of 2 consumes two byte-int pairs before
                // ReadMapEnd, and a count of 0 leaves an empty but flagged dictionary.
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  // Assigning through the indexer rather than Add means a duplicate key does not
                  // throw. The later value overwrites, so key 3 with 10 followed by key 3 with 20
                  // leaves 3 mapped to 20.
                  AttributeMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                SubjoinAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  byte _key7;
                  int _val8;
                  _key7 = iprot.ReadByte();
                  _val8 = iprot.ReadI32();
                  SubjoinAttributeMap[_key7] = _val8;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                UpgradeAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map9 = iprot.ReadMapBegin();
                for( int _i10 = 0; _i10 < _map9.Count; ++_i10)
                {
                  byte _key11;
                  int _val12;
                  _key11 = iprot.ReadByte();
                  _val12 = iprot.ReadI32();
                  UpgradeAttributeMap[_key11] = _val12;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                UpgradeSubjoinAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map13 = iprot.ReadMapBegin();
                for( int _i14 = 0; _i14 < _map13.Count; ++_i14)
                {
                  byte _key15;
                  int _val16;
                  _key15 = iprot.ReadByte();
                  _val16 = iprot.ReadI32();
                  UpgradeSubjoinAttributeMap[_key15] = _val16;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each element is created empty and fills itself from the stream through its own
                // Read, so the list keeps wire order.
                RestrainList = new System.Collections.Generic.List<StrategyRestrainResponse>();
                Thrift.Protocol.TList _list17 = iprot.ReadListBegin();
                for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                {
                  StrategyRestrainResponse _elem19;
                  _elem19 = new StrategyRestrainResponse();
                  _elem19.Read(iprot);
                  RestrainList.Add(_elem19);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 12 are skipped, so a peer that sends extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // When this object is a list element, control returns to the caller's element loop after
      // this point, positioned at the next element.
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerStrategyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value-type fields are gated only by their flags, so 0 or false is sent whenever it was
      // assigned, including when Read assigned it.
      if (__isset.strategy_id) {
        field.Name = "strategy_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Strategy_id);
        oprot.WriteFieldEnd();
      }
      // Reference-type fields are sent only when flagged and non-null, so a null name never
      // reaches WriteString.
      if (Strategy_name != null && __isset.strategy_name) {
        field.Name = "strategy_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Strategy_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.strategy_type) {
        field.Name = "strategy_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Strategy_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.strategy_level) {
        field.Name = "strategy_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Strategy_level);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume) {
        field.Name = "consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.isUpgrade) {
        field.Name = "isUpgrade";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsUpgrade);
        oprot.WriteFieldEnd();
      }
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header gives key type Byte, value type I32 and the current count. An empty map is
          // still written, with a count of 0.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          // Pairs follow the dictionary's enumeration order. The Read shown here rebuilds the map
          // by key, so that order does not matter to it.
          foreach (byte _iter20 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter20);
            oprot.WriteI32(AttributeMap[_iter20]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (SubjoinAttributeMap != null && __isset.subjoinAttributeMap) {
        field.Name = "subjoinAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, SubjoinAttributeMap.Count));
          foreach (byte _iter21 in SubjoinAttributeMap.Keys)
          {
            oprot.WriteByte(_iter21);
            oprot.WriteI32(SubjoinAttributeMap[_iter21]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (UpgradeAttributeMap != null && __isset.upgradeAttributeMap) {
        field.Name = "upgradeAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, UpgradeAttributeMap.Count));
          foreach (byte _iter22 in UpgradeAttributeMap.Keys)
          {
            oprot.WriteByte(_iter22);
            oprot.WriteI32(UpgradeAttributeMap[_iter22]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (UpgradeSubjoinAttributeMap != null && __isset.upgradeSubjoinAttributeMap) {
        field.Name = "upgradeSubjoinAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, UpgradeSubjoinAttributeMap.Count));
          foreach (byte _iter23 in UpgradeSubjoinAttributeMap.Keys)
          {
            oprot.WriteByte(_iter23);
            oprot.WriteI32(UpgradeSubjoinAttributeMap[_iter23]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RestrainList != null && __isset.restrainList) {
        field.Name = "restrainList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // The count is written before the elements, and each element then encodes itself through
          // its own Write. A list changed while this loop runs would not match the count already
          // sent.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, RestrainList.Count));
          foreach (StrategyRestrainResponse _iter24 in RestrainList)
          {
            _iter24.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker ends this struct on the wire. It is what lets the enclosing list loop in
      // PlayerStrategyListResponse.Read move on to the next element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerStrategyResponse(");
      __sb.Append("Strategy_id: ");
      __sb.Append(Strategy_id);
      __sb.Append(",Strategy_name: ");
      __sb.Append(Strategy_name);
      __sb.Append(",Strategy_type: ");
      __sb.Append(Strategy_type);
      __sb.Append(",Strategy_level: ");
      __sb.Append(Strategy_level);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Consume: ");
      __sb.Append(Consume);
      __sb.Append(",IsUpgrade: ");
      __sb.Append(IsUpgrade);
      __sb.Append(",AttributeMap: ");
      // Collections are printed through their own ToString, which for Dictionary and List gives
      // the type name rather than the entries. A null map or list appends nothing.
      __sb.Append(AttributeMap);
      __sb.Append(",SubjoinAttributeMap: ");
      __sb.Append(SubjoinAttributeMap);
      __sb.Append(",UpgradeAttributeMap: ");
      __sb.Append(UpgradeAttributeMap);
      __sb.Append(",UpgradeSubjoinAttributeMap: ");
      __sb.Append(UpgradeSubjoinAttributeMap);
      __sb.Append(",RestrainList: ");
      __sb.Append(RestrainList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
