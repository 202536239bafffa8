/*
 * Carries a skill's details over a Thrift protocol: integer ids and settings, a strategy name, and
 * a byte-keyed map of integer attributes. Each property setter raises the matching __isset flag.
 * Read fills properties through those setters, and Write sends only the flagged ones, in field-ID
 * order 1 to 7. The string and the map also need a non-null value to be written. ToString shows
 * every property regardless of flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UniqueSkillResponse : Thrift.Protocol.TBase
  {
    private int _skill_id;
    private byte _skill_group_id;
    private int _lightType;
    private string _strategyName;
    private int _strategyIcon;
    private int _consume_adam_war;
    /// <summary>
    /// Read fills this with a fresh dictionary each time, and Write sends its entries in the
    /// dictionary's enumeration order.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;

    public int Skill_id
    {
      get
      {
        return _skill_id;
      }
      set
      {
        __isset.skill_id = true;
        this._skill_id = value;
      }
    }

    public byte Skill_group_id
    {
      get
      {
        return _skill_group_id;
      }
      set
      {
        __isset.skill_group_id = true;
        this._skill_group_id = value;
      }
    }

    public int LightType
    {
      get
      {
        return _lightType;
      }
      set
      {
        __isset.lightType = true;
        this._lightType = value;
      }
    }

    public string StrategyName
    {
      get
      {
        return _strategyName;
      }
      set
      {
        __isset.strategyName = true;
        this._strategyName = value;
      }
    }

    public int StrategyIcon
    {
      get
      {
        return _strategyIcon;
      }
      set
      {
        __isset.strategyIcon = true;
        this._strategyIcon = value;
      }
    }

    public int Consume_adam_war
    {
      get
      {
        return _consume_adam_war;
      }
      set
      {
        __isset.consume_adam_war = true;
        this._consume_adam_war = value;
      }
    }

    /// <summary>
    /// The setter stores the given dictionary itself, so changes the caller makes later are what
    /// Write sends.
    /// </summary>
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


    /// <summary>
    /// There is one flag per field, and Write consults these rather than the values, so a field
    /// holding 0 is still sent once its setter has run.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool skill_id;
      public bool skill_group_id;
      public bool lightType;
      public bool strategyName;
      public bool strategyIcon;
      public bool consume_adam_war;
      public bool attributeMap;
    }

    public UniqueSkillResponse() {
    }

    /// <summary>
    /// Reads fields until a Stop field, matching each by ID and expected wire type, and skips
    /// mismatches and unknown IDs. Nothing is cleared first, so a field absent from the input keeps
    /// the value and flag the object already had.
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
              Skill_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Skill_group_id = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LightType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              StrategyName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              StrategyIcon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_adam_war = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier one before entries arrive, so the decoded
                // map holds only what this message sent.
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                // The loop reads exactly the header's count of byte/int pairs. A count of 0 leaves
                // AttributeMap empty and flagged rather than null.
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  // The indexer overwrites a repeated key. A header count of 3 with keys 1, 2, 1
                  // yields two entries, and the later value for key 1 wins.
                  AttributeMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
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
    /// Writes the flagged fields in ID order and ends with a Stop field, which Read needs to end
    /// its loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UniqueSkillResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused, and each block sets its Name, Type and ID before
      // WriteFieldBegin, so nothing carries over between fields.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.skill_id) {
        field.Name = "skill_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_group_id) {
        field.Name = "skill_group_id";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Skill_group_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.lightType) {
        field.Name = "lightType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LightType);
        oprot.WriteFieldEnd();
      }
      // Setting StrategyName to null still raises its flag, so the null check is what keeps a null
      // name off the wire.
      if (StrategyName != null && __isset.strategyName) {
        field.Name = "strategyName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StrategyName);
        oprot.WriteFieldEnd();
      }
      if (__isset.strategyIcon) {
        field.Name = "strategyIcon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StrategyIcon);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_adam_war) {
        field.Name = "consume_adam_war";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_adam_war);
        oprot.WriteFieldEnd();
      }
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // The header declares byte keys, int values and the entry count. The count comes from
          // AttributeMap just before the loop, so it matches the pairs that follow.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          foreach (byte _iter5 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter5);
            oprot.WriteI32(AttributeMap[_iter5]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property even when its flag is false, so an unset number appears as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UniqueSkillResponse(");
      __sb.Append("Skill_id: ");
      __sb.Append(Skill_id);
      __sb.Append(",Skill_group_id: ");
      __sb.Append(Skill_group_id);
      __sb.Append(",LightType: ");
      __sb.Append(LightType);
      __sb.Append(",StrategyName: ");
      __sb.Append(StrategyName);
      __sb.Append(",StrategyIcon: ");
      __sb.Append(StrategyIcon);
      __sb.Append(",Consume_adam_war: ");
      __sb.Append(Consume_adam_war);
      __sb.Append(",AttributeMap: ");
      __sb.Append(AttributeMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
