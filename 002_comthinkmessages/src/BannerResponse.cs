/*
 * Holds one banner record and moves it over a Thrift protocol: Read fills the properties from
 * field IDs 1 to 6, Write emits them in the same ID order, and ToString renders them as text.
 * Every property setter also raises the matching flag in __isset, and that flag, not the value,
 * decides whether Write sends the field. A field missing from the input stays at its default with
 * its flag false. An instance read from one peer can therefore be written back out with the same
 * set of fields present.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BannerResponse : Thrift.Protocol.TBase
  {
    private string _banner_name;
    private byte _trait;
    private string _banner_flag;
    private int _banner_icon;
    /// <summary>
    /// Byte keys to int values. Read always builds a new dictionary for field 5, so entries from an
    /// earlier read never mix with the new ones.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;
    private int _upgrade_score;

    public string Banner_name
    {
      get
      {
        return _banner_name;
      }
      set
      {
        // The flag is raised even when value is null. Write still leaves out a null string or map
        // because it checks both the reference and the flag.
        __isset.banner_name = true;
        this._banner_name = value;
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

    public string Banner_flag
    {
      get
      {
        return _banner_flag;
      }
      set
      {
        __isset.banner_flag = true;
        this._banner_flag = value;
      }
    }

    public int Banner_icon
    {
      get
      {
        return _banner_icon;
      }
      set
      {
        __isset.banner_icon = true;
        this._banner_icon = value;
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

    public int Upgrade_score
    {
      get
      {
        return _upgrade_score;
      }
      set
      {
        __isset.upgrade_score = true;
        this._upgrade_score = value;
      }
    }


    /// <summary>
    /// Public struct of per-field presence flags, shared by the setters, Read and Write. Setting a
    /// flag back to false keeps the stored value but drops that field from the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool banner_name;
      public bool trait;
      public bool banner_flag;
      public bool banner_icon;
      public bool attributeMap;
      public bool upgrade_score;
    }

    public BannerResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field type marks the end of the struct and is the only way out of this loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Banner_name = iprot.ReadString();
            } else { 
              // A known ID with an unexpected wire type is skipped rather than read. For example,
              // field 1 arriving as an I32 is consumed and discarded, leaving Banner_name null and
              // __isset.banner_name false.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Banner_flag = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Banner_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Entries are stored through the indexer, so a repeated key overwrites. A map
                // header of count 3 carrying keys 1, 2, 1 yields two entries, with key 1 holding
                // the last value.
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
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Upgrade_score = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, whether read or skipped, is closed before the next header is read, which
        // keeps the protocol positioned on field boundaries.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only flagged fields, in ascending ID order, and ends with a Stop marker so a reader's
    /// loop can terminate. Value-type fields are sent whenever their flag is set, including when
    /// they hold zero.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BannerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Banner_name != null && __isset.banner_name) {
        field.Name = "banner_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Banner_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      if (Banner_flag != null && __isset.banner_flag) {
        field.Name = "banner_flag";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Banner_flag);
        oprot.WriteFieldEnd();
      }
      if (__isset.banner_icon) {
        field.Name = "banner_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Banner_icon);
        oprot.WriteFieldEnd();
      }
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header carries key type Byte, value type I32 and the entry count, and each pair
          // follows as a byte then an int. For example, {1->10, 2->20} writes count 2, then 1, 10,
          // 2, 20, in the dictionary's enumeration order.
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
      if (__isset.upgrade_score) {
        field.Name = "upgrade_score";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Upgrade_score);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of its __isset flag, so unset numbers show as 0 and null
    /// strings add nothing. The map is appended as an object, which gives its type's ToString text
    /// rather than its entries.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BannerResponse(");
      __sb.Append("Banner_name: ");
      __sb.Append(Banner_name);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(",Banner_flag: ");
      __sb.Append(Banner_flag);
      __sb.Append(",Banner_icon: ");
      __sb.Append(Banner_icon);
      __sb.Append(",AttributeMap: ");
      __sb.Append(AttributeMap);
      __sb.Append(",Upgrade_score: ");
      __sb.Append(Upgrade_score);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
