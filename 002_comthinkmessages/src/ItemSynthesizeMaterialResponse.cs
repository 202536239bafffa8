/*
 * Holds one Thrift message: a byte-to-int attribute map, a name string, icon and level integers, a
 * nested list of MaterialResponse structs, a trait byte and an instance integer. Each property
 * setter also raises that field's flag in __isset. Write checks those flags so only assigned
 * fields go onto the wire. Read walks the incoming field headers until the stop marker and routes
 * each one by ID and wire type back through the same setters, so a decoded object ends with
 * exactly the received fields flagged.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ItemSynthesizeMaterialResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// These backing fields hold the values only; presence is tracked in __isset, so a stored 0 or
    /// null cannot by itself tell an unset field from one set to that value.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;
    private string _goodsName;
    private int _icon;
    private int _intensifyLevel;
    private System.Collections.Generic.List<MaterialResponse> _materialList;
    private byte _trait;
    private int _instanceID;

    public System.Collections.Generic.Dictionary<byte, int> AttributeMap
    {
      get
      {
        return _attributeMap;
      }
      set
      {
        // The flag is raised even when value is null; Write still leaves the map out in that case
        // because it also checks for null.
        __isset.attributeMap = true;
        this._attributeMap = value;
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

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        // Any assignment, including 0, marks Icon as present, so Write will emit it; an Icon that
        // was never assigned is left out.
        __isset.icon = true;
        this._icon = value;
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

    public System.Collections.Generic.List<MaterialResponse> MaterialList
    {
      get
      {
        return _materialList;
      }
      set
      {
        __isset.materialList = true;
        this._materialList = value;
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


    /// <summary>
    /// Public and mutable: clearing a flag here drops that field from the next Write without
    /// touching the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attributeMap;
      public bool goodsName;
      public bool icon;
      public bool intensifyLevel;
      public bool materialList;
      public bool trait;
      public bool instanceID;
    }

    public ItemSynthesizeMaterialResponse() {
    }

    /// <summary>
    /// Read does not reset fields or flags first, so on a reused object any field absent from the
    /// stream keeps its earlier value and flag.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct; every other header, whatever its ID, is consumed and
        // then closed by ReadFieldEnd below.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching ID with a different wire type is skipped, not converted; for example,
            // field 3 arriving as a String leaves Icon at 0 and __isset.icon false.
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier one, and entries go in through the
                // indexer, so a repeated key overwrites: pairs (1,10),(1,20) end as one entry 1→20
                // although the map header counted 2.
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  AttributeMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              GoodsName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IntensifyLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                MaterialList = new System.Collections.Generic.List<MaterialResponse>();
                Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                {
                  MaterialResponse _elem7;
                  // Each element is a fresh MaterialResponse that decodes its own nested struct
                  // from the same protocol, which moves the stream past it before the next element
                  // is read.
                  _elem7 = new MaterialResponse();
                  _elem7.Read(iprot);
                  MaterialList.Add(_elem7);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so the stream stays aligned and messages with extra
          // field IDs still decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields are emitted in ascending ID order, each only when its flag is set; the map, string
    /// and list fields also need a non-null value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ItemSynthesizeMaterialResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every header; each block overwrites Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares byte keys, i32 values and the current Count, and the loop then
          // writes exactly that many pairs; the pair order follows the dictionary's enumeration
          // order.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          foreach (byte _iter8 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter8);
            oprot.WriteI32(AttributeMap[_iter8]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GoodsName != null && __isset.goodsName) {
        field.Name = "goodsName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GoodsName);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.intensifyLevel) {
        field.Name = "intensifyLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IntensifyLevel);
        oprot.WriteFieldEnd();
      }
      if (MaterialList != null && __isset.materialList) {
        field.Name = "materialList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // Elements are declared as Struct and each element writes itself, so every entry in the
          // list must be non-null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MaterialList.Count));
          foreach (MaterialResponse _iter9 in MaterialList)
          {
            _iter9.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what Read's loop waits for to end the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of __isset, so unset numbers show as 0. The dictionary and
    /// list go through their own ToString, which for these collection types gives the type name
    /// rather than their contents.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemSynthesizeMaterialResponse(");
      __sb.Append("AttributeMap: ");
      __sb.Append(AttributeMap);
      __sb.Append(",GoodsName: ");
      __sb.Append(GoodsName);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",IntensifyLevel: ");
      __sb.Append(IntensifyLevel);
      __sb.Append(",MaterialList: ");
      __sb.Append(MaterialList);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(",InstanceID: ");
      __sb.Append(InstanceID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
