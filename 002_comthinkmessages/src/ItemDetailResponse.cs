/*
 * Carries a full item description as 21 Thrift fields: two byte-to-int maps (IDs 1 and 14),
 * several strings, ints and bools, a one-byte trait, and two nested structs, EquipWashBaseResponse
 * (ID 3) and ItemSynthesizeMaterialResponse (ID 9). Every property setter marks its own flag in
 * __isset. Read walks the field headers until the stop marker, assigning through those setters
 * only when both ID and wire type match and skipping everything else. Write emits marked fields in
 * ascending ID order and leaves out reference fields that are null. The nested structs read and
 * write themselves on the same protocol, so this struct's stream stays in step only if they
 * consume exactly their own data.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ItemDetailResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Keys are single bytes, so the map can hold at most 256 distinct entries; values are ints
    /// carried as I32.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;
    private string _description;
    private EquipWashBaseResponse _equipWashBase;
    private string _goodsName;
    private int _iconID;
    private int _instanceID;
    private int _intensifyLevel;
    private bool _isCanSellNpc;
    private ItemSynthesizeMaterialResponse _material;
    private int _price;
    private int _requiredLevel;
    private byte _trait;
    private int _bodyPart;
    private System.Collections.Generic.Dictionary<byte, int> _intensifyAttributeMap;
    /// <summary>
    /// This is a string field with ID 15, separate from the int IntensifyLevel with ID 7. The two
    /// are read and written independently, and nothing here keeps them consistent with each other.
    /// </summary>
    private string _intensifyLvl;
    private bool _isUpgrade;
    private int _itemId;
    private string _requiedVocation;
    private int _singleGoodsType;
    private int _type;
    private int _wish_probability;

    public System.Collections.Generic.Dictionary<byte, int> AttributeMap
    {
      get
      {
        return _attributeMap;
      }
      set
      {
        // Setting the map marks it present even when the dictionary is empty, so an empty map is
        // still written with a zero count; only null suppresses it.
        __isset.attributeMap = true;
        this._attributeMap = value;
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }

    public EquipWashBaseResponse EquipWashBase
    {
      get
      {
        return _equipWashBase;
      }
      set
      {
        __isset.equipWashBase = true;
        this._equipWashBase = value;
      }
    }

    public string GoodsName
    {
      get
      {
        return _goodsName;
      }
      set
      {
        __isset.goodsName = true;
        this._goodsName = value;
      }
    }

    public int IconID
    {
      get
      {
        return _iconID;
      }
      set
      {
        __isset.iconID = true;
        this._iconID = value;
      }
    }

    public int InstanceID
    {
      get
      {
        return _instanceID;
      }
      set
      {
        __isset.instanceID = true;
        this._instanceID = value;
      }
    }

    public int IntensifyLevel
    {
      get
      {
        return _intensifyLevel;
      }
      set
      {
        __isset.intensifyLevel = true;
        this._intensifyLevel = value;
      }
    }

    public bool IsCanSellNpc
    {
      get
      {
        return _isCanSellNpc;
      }
      set
      {
        __isset.isCanSellNpc = true;
        this._isCanSellNpc = value;
      }
    }

    public ItemSynthesizeMaterialResponse Material
    {
      get
      {
        return _material;
      }
      set
      {
        __isset.material = true;
        this._material = value;
      }
    }

    public int Price
    {
      get
      {
        return _price;
      }
      set
      {
        __isset.price = true;
        this._price = value;
      }
    }

    public int RequiredLevel
    {
      get
      {
        return _requiredLevel;
      }
      set
      {
        __isset.requiredLevel = true;
        this._requiredLevel = value;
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

    public int BodyPart
    {
      get
      {
        return _bodyPart;
      }
      set
      {
        __isset.bodyPart = true;
        this._bodyPart = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> IntensifyAttributeMap
    {
      get
      {
        return _intensifyAttributeMap;
      }
      set
      {
        __isset.intensifyAttributeMap = true;
        this._intensifyAttributeMap = value;
      }
    }

    public string IntensifyLvl
    {
      get
      {
        return _intensifyLvl;
      }
      set
      {
        __isset.intensifyLvl = true;
        this._intensifyLvl = value;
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
        __isset.isUpgrade = true;
        this._isUpgrade = value;
      }
    }

    public int ItemId
    {
      get
      {
        return _itemId;
      }
      set
      {
        __isset.itemId = true;
        this._itemId = value;
      }
    }

    public string RequiedVocation
    {
      get
      {
        return _requiedVocation;
      }
      set
      {
        __isset.requiedVocation = true;
        this._requiedVocation = value;
      }
    }

    public int SingleGoodsType
    {
      get
      {
        return _singleGoodsType;
      }
      set
      {
        __isset.singleGoodsType = true;
        this._singleGoodsType = value;
      }
    }

    public int Type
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

    public int Wish_probability
    {
      get
      {
        return _wish_probability;
      }
      set
      {
        __isset.wish_probability = true;
        this._wish_probability = value;
      }
    }


    /// <summary>
    /// All 21 flags start false in a new instance. Each setter flips exactly one of them, and Write
    /// tests one flag per field, so a field that is never assigned is never sent.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attributeMap;
      public bool description;
      public bool equipWashBase;
      public bool goodsName;
      public bool iconID;
      public bool instanceID;
      public bool intensifyLevel;
      public bool isCanSellNpc;
      public bool material;
      public bool price;
      public bool requiredLevel;
      public bool trait;
      public bool bodyPart;
      public bool intensifyAttributeMap;
      public bool intensifyLvl;
      public bool isUpgrade;
      public bool itemId;
      public bool requiedVocation;
      public bool singleGoodsType;
      public bool type;
      public bool wish_probability;
    }

    public ItemDetailResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each header gives an ID and a wire type. Routing uses only those two, so field names in
        // the stream have no effect on which property is filled.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier map on every read of field 1, so entries
                // are never merged across reads.
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                // The header's count fixes how many pairs follow. Each pair must be read as a key
                // byte and then an I32 value, in that order, to stay aligned with the writer.
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  // This uses indexer assignment rather than Add, so a repeated key overwrites
                  // instead of throwing. For example, pairs (2, 10) then (2, 15) leave a single
                  // entry 2 → 15 even though the header counted 2 pairs.
                  AttributeMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              // A field 1 sent with any other wire type is skipped as a whole, and AttributeMap
              // and its flag stay as they were.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh nested instance is created for each read of field 3. Its own Read must
              // consume the nested struct completely before ReadFieldEnd below.
              EquipWashBase = new EquipWashBaseResponse();
              EquipWashBase.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              GoodsName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IntensifyLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // Bools must arrive as TType.Bool; a field 8 sent as an integer type is skipped rather
            // than converted.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanSellNpc = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Works like field 3: a new ItemSynthesizeMaterialResponse reads its own fields from
              // the same protocol, replacing any earlier one.
              Material = new ItemSynthesizeMaterialResponse();
              Material.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Price = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RequiredLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              BodyPart = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Field 14 has the same byte-to-I32 layout as field 1, and the same rule that the
                // last value wins for a repeated key.
                IntensifyAttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  byte _key7;
                  int _val8;
                  _key7 = iprot.ReadByte();
                  _val8 = iprot.ReadI32();
                  IntensifyAttributeMap[_key7] = _val8;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.String) {
              IntensifyLvl = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsUpgrade = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.String) {
              RequiedVocation = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SingleGoodsType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Wish_probability = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are consumed by Skip and ignored, so a sender with extra fields is still
            // readable and those values are simply dropped.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // Read never clears fields the stream leaves out, so reading into a reused instance keeps
      // earlier values and flags for them.
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ItemDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all 21 fields. Every block sets Name, Type and ID before
      // WriteFieldBegin so no stale values carry over.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares key type Byte, value type I32 and the entry count before any pair.
          // For example, {1 → 100, 4 → 250} writes count 2, then byte 1, I32 100, byte 4, I32 250,
          // in the order the dictionary enumerates its keys.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          foreach (byte _iter9 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter9);
            // Each value is looked up by key inside the loop. The dictionary must not change
            // during Write, because modifying it while enumerating Keys throws.
            oprot.WriteI32(AttributeMap[_iter9]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      // A null nested struct is left out even when its flag is set; otherwise its own Write runs
      // between this field's begin and end.
      if (EquipWashBase != null && __isset.equipWashBase) {
        field.Name = "equipWashBase";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        EquipWashBase.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GoodsName != null && __isset.goodsName) {
        field.Name = "goodsName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GoodsName);
        oprot.WriteFieldEnd();
      }
      // Value-type fields need only the flag: a default 0 is sent once it has been assigned and
      // omitted if it never was.
      if (__isset.iconID) {
        field.Name = "iconID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconID);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      if (__isset.intensifyLevel) {
        field.Name = "intensifyLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IntensifyLevel);
        oprot.WriteFieldEnd();
      }
      // A false value is written when the flag is set, so "not sellable" and "not sent" stay
      // distinct on the wire.
      if (__isset.isCanSellNpc) {
        field.Name = "isCanSellNpc";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanSellNpc);
        oprot.WriteFieldEnd();
      }
      if (Material != null && __isset.material) {
        field.Name = "material";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        Material.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.price) {
        field.Name = "price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      if (__isset.requiredLevel) {
        field.Name = "requiredLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RequiredLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.bodyPart) {
        field.Name = "bodyPart";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BodyPart);
        oprot.WriteFieldEnd();
      }
      // Written with the same header and loop as field 1, and under the same rule that the
      // dictionary must not change while it is enumerated.
      if (IntensifyAttributeMap != null && __isset.intensifyAttributeMap) {
        field.Name = "intensifyAttributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, IntensifyAttributeMap.Count));
          foreach (byte _iter10 in IntensifyAttributeMap.Keys)
          {
            oprot.WriteByte(_iter10);
            oprot.WriteI32(IntensifyAttributeMap[_iter10]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (IntensifyLvl != null && __isset.intensifyLvl) {
        field.Name = "intensifyLvl";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IntensifyLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.isUpgrade) {
        field.Name = "isUpgrade";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsUpgrade);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      // Strings, like the maps and structs, need both a set flag and a non-null value; assigning
      // null marks the field but sends nothing.
      if (RequiedVocation != null && __isset.requiedVocation) {
        field.Name = "requiedVocation";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RequiedVocation);
        oprot.WriteFieldEnd();
      }
      if (__isset.singleGoodsType) {
        field.Name = "singleGoodsType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SingleGoodsType);
        oprot.WriteFieldEnd();
      }
      // Type travels as I32 under ID 20; a reader expecting another wire type for this ID would
      // skip it.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.wish_probability) {
        field.Name = "wish_probability";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Wish_probability);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's field loop; without it, a reader would treat
      // whatever follows as further fields of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemDetailResponse(");
      __sb.Append("AttributeMap: ");
      // A dictionary appended as an object shows its type name rather than its entries, and a null
      // map appends nothing.
      __sb.Append(AttributeMap);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",EquipWashBase: ");
      // Null nested structs print as "<null>"; otherwise their own ToString is embedded, so the
      // text nests.
      __sb.Append(EquipWashBase== null ? "<null>" : EquipWashBase.ToString());
      __sb.Append(",GoodsName: ");
      __sb.Append(GoodsName);
      __sb.Append(",IconID: ");
      __sb.Append(IconID);
      __sb.Append(",InstanceID: ");
      __sb.Append(InstanceID);
      __sb.Append(",IntensifyLevel: ");
      __sb.Append(IntensifyLevel);
      __sb.Append(",IsCanSellNpc: ");
      // Bools append as True or False whether or not the flag is set, so an unset flag shows as
      // False.
      __sb.Append(IsCanSellNpc);
      __sb.Append(",Material: ");
      __sb.Append(Material== null ? "<null>" : Material.ToString());
      __sb.Append(",Price: ");
      __sb.Append(Price);
      __sb.Append(",RequiredLevel: ");
      __sb.Append(RequiredLevel);
      __sb.Append(",Trait: ");
      // The trait byte appends as its decimal number, and an unset trait shows as 0.
      __sb.Append(Trait);
      __sb.Append(",BodyPart: ");
      __sb.Append(BodyPart);
      __sb.Append(",IntensifyAttributeMap: ");
      __sb.Append(IntensifyAttributeMap);
      __sb.Append(",IntensifyLvl: ");
      __sb.Append(IntensifyLvl);
      __sb.Append(",IsUpgrade: ");
      __sb.Append(IsUpgrade);
      __sb.Append(",ItemId: ");
      __sb.Append(ItemId);
      __sb.Append(",RequiedVocation: ");
      __sb.Append(RequiedVocation);
      __sb.Append(",SingleGoodsType: ");
      __sb.Append(SingleGoodsType);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Wish_probability: ");
      __sb.Append(Wish_probability);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
