/*
 * Describes one ordnance instance (ids, name, level, trait, icon, description, price, two
 * experience values, a byte-to-int attribute map and an int list) and moves it across a Thrift
 * protocol as field IDs 1 through 11. Each property setter marks its flag in __isset, and Write
 * emits a field only when that flag is set; the string, map and list fields must also be non-null.
 * Read walks the incoming fields until the stop marker. It dispatches on field ID and wire type
 * and fills values through the setters, so the flags reflect exactly what arrived. Both
 * collections are rebuilt from scratch on each Read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class OrdnanceDetailResponse : Thrift.Protocol.TBase
  {
    private int _instanceId;
    private string _name;
    private short _level;
    private byte _trait;
    private int _iconId;
    private string _description;
    private int _price;
    private int _initial_exp;
    private int _upgrade_exp;
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;
    private System.Collections.Generic.List<int> _exclusive_general;

    public int InstanceId
    {
      get
      {
        return _instanceId;
      }
      set
      {
        // Every setter follows this pattern: the flag, not a non-default value, decides whether
        // Write sends the field, so setting InstanceId to 0 still sends a 0.
        __isset.instanceId = true;
        this._instanceId = value;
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

    public short Level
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

    public int IconId
    {
      get
      {
        return _iconId;
      }
      set
      {
        __isset.iconId = true;
        this._iconId = value;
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

    public int Initial_exp
    {
      get
      {
        return _initial_exp;
      }
      set
      {
        __isset.initial_exp = true;
        this._initial_exp = value;
      }
    }

    public int Upgrade_exp
    {
      get
      {
        return _upgrade_exp;
      }
      set
      {
        __isset.upgrade_exp = true;
        this._upgrade_exp = value;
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

    public System.Collections.Generic.List<int> Exclusive_general
    {
      get
      {
        return _exclusive_general;
      }
      set
      {
        __isset.exclusive_general = true;
        this._exclusive_general = value;
      }
    }


    /// <summary>
    /// All flags start false in a new instance, so a freshly constructed object writes nothing but
    /// the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool instanceId;
      public bool name;
      public bool level;
      public bool trait;
      public bool iconId;
      public bool description;
      public bool price;
      public bool initial_exp;
      public bool upgrade_exp;
      public bool attributeMap;
      public bool exclusive_general;
    }

    public OrdnanceDetailResponse() {
    }

    /// <summary>
    /// Fields may arrive in any order and any may be missing; absent fields keep whatever value and
    /// flag the instance already had, since nothing is reset first.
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
              InstanceId = iprot.ReadI32();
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
            // Level travels as I16; if a sender encodes it as I32, this field is skipped and Level
            // keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Level = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Price = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Initial_exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Upgrade_exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier one, so a map read into a reused instance
                // does not merge with old entries; a count of 0 still yields an empty, non-null
                // map.
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                // The loop runs exactly the count given in the map header and reads one byte key,
                // then one I32 value, per entry in that order.
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  // This uses indexer assignment, not Add, so a repeated key overwrites instead of
                  // throwing: entries (3, 10) then (3, 25) leave AttributeMap[3] = 25 and Count 1.
                  AttributeMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is likewise rebuilt on each read; order and duplicates from the wire
                // are kept, e.g. [7, 7, 2] stays three elements in that order.
                Exclusive_general = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                {
                  int _elem7;
                  _elem7 = iprot.ReadI32();
                  Exclusive_general.Add(_elem7);
                }
                iprot.ReadListEnd();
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
    /// Fields go out in ascending ID order, and the IDs and wire types here must match the cases in
    /// Read, or a reader skips the mismatched fields.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OrdnanceDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField local is reused, with Name, Type and ID all reassigned before each
      // WriteFieldBegin, so no value leaks from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      // Reference fields need both a set flag and a non-null value; setting Name = null marks the
      // flag yet omits the field, so a reader sees it as absent.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconId) {
        field.Name = "iconId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconId);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (__isset.price) {
        field.Name = "price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      if (__isset.initial_exp) {
        field.Name = "initial_exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Initial_exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.upgrade_exp) {
        field.Name = "upgrade_exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Upgrade_exp);
        oprot.WriteFieldEnd();
      }
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The header records key type, value type and the current Count, and the dictionary must
          // not change while it is written, since enumerating Keys throws if it is modified.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          foreach (byte _iter8 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter8);
            // Each value is looked up by its key, so every pair goes out as a byte, then an I32,
            // the order Read expects.
            oprot.WriteI32(AttributeMap[_iter8]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Exclusive_general != null && __isset.exclusive_general) {
        field.Name = "exclusive_general";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The count in the list header is taken before iterating, and Read consumes exactly that
          // many I32 values.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Exclusive_general.Count));
          foreach (int _iter9 in Exclusive_general)
          {
            oprot.WriteI32(_iter9);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Read's loop exits only when it reaches this stop marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Every property is printed regardless of its __isset flag, so unset numbers show as 0 and a
    /// null string adds nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OrdnanceDetailResponse(");
      __sb.Append("InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(",IconId: ");
      __sb.Append(IconId);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",Price: ");
      __sb.Append(Price);
      __sb.Append(",Initial_exp: ");
      __sb.Append(Initial_exp);
      __sb.Append(",Upgrade_exp: ");
      __sb.Append(Upgrade_exp);
      __sb.Append(",AttributeMap: ");
      // The dictionary and list are appended through their own ToString, which for these
      // collection types gives the type name rather than the entries.
      __sb.Append(AttributeMap);
      __sb.Append(",Exclusive_general: ");
      __sb.Append(Exclusive_general);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
