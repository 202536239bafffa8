/*
 * Holds one star record (ids, name, level, icon, probability, category image and a byte-keyed
 * attribute map) and moves it to and from a Thrift protocol stream. Every property setter also
 * raises its flag in __isset. Read fills the properties through those same setters, and Write
 * emits only the fields whose flags are up. Read loops over incoming fields until the Stop marker,
 * matching each on field ID and wire type. Write emits the flagged fields in ID order and closes
 * with the Stop marker that Read looks for.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class StarDetailResponse : Thrift.Protocol.TBase
  {
    private int _star_id;
    private int _general_id;
    private string _starName;
    private int _star_lvl;
    private int _iconID;
    private int _probability;
    private int _categoryImage;
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;

    public int Star_id
    {
      get
      {
        return _star_id;
      }
      set
      {
        // The flag is raised before the value is stored, and that flag is what makes Write emit
        // field 1. Nothing in the class ever clears a flag, so once set the field is written on
        // every later Write.
        __isset.star_id = true;
        this._star_id = value;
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

    public string StarName
    {
      get
      {
        return _starName;
      }
      set
      {
        // Assigning null still raises the flag, but Write also checks for null, so a null name is
        // left out of the output.
        __isset.starName = true;
        this._starName = value;
      }
    }

    public int Star_lvl
    {
      get
      {
        return _star_lvl;
      }
      set
      {
        __isset.star_lvl = true;
        this._star_lvl = value;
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

    public int Probability
    {
      get
      {
        return _probability;
      }
      set
      {
        __isset.probability = true;
        this._probability = value;
      }
    }

    public int CategoryImage
    {
      get
      {
        return _categoryImage;
      }
      set
      {
        __isset.categoryImage = true;
        this._categoryImage = value;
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
        // The dictionary is kept by reference, so later changes the caller makes to it show up in
        // the next Write.
        __isset.attributeMap = true;
        this._attributeMap = value;
      }
    }


    /// <summary>
    /// A property that was never set reads as 0 or null, so only these flags tell an unset field
    /// from one that was set to that value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool star_id;
      public bool general_id;
      public bool starName;
      public bool star_lvl;
      public bool iconID;
      public bool probability;
      public bool categoryImage;
      public bool attributeMap;
    }

    public StarDetailResponse() {
    }

    /// <summary>
    /// Each pass takes a field header, stops on TType.Stop and otherwise dispatches on the field
    /// ID. An unknown ID, or a known ID with the wrong wire type, is skipped whole so the next
    /// header is read from the right place. Fields absent from the input keep the values and flags
    /// this object already had, because nothing is reset first.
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
              Star_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              StarName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Star_lvl = iprot.ReadI32();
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
              Probability = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CategoryImage = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A fresh dictionary is made each time field 8 arrives, so a repeated field 8
                // replaces the earlier map instead of merging with it.
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  // Indexer assignment makes a duplicate key keep its last value. Entries (2,10)
                  // then (2,40) leave AttributeMap[2] == 40 with Count 1.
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
    /// Example: with only Star_id = 7 and StarName = "A" set, the output holds field 1 (I32 7),
    /// field 3 (String "A") and Stop, and nothing else.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StarDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Name, Type and ID are all overwritten before each
      // WriteFieldBegin, so a new field block must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.star_id) {
        field.Name = "star_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (StarName != null && __isset.starName) {
        field.Name = "starName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StarName);
        oprot.WriteFieldEnd();
      }
      if (__isset.star_lvl) {
        field.Name = "star_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconID) {
        field.Name = "iconID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconID);
        oprot.WriteFieldEnd();
      }
      if (__isset.probability) {
        field.Name = "probability";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Probability);
        oprot.WriteFieldEnd();
      }
      if (__isset.categoryImage) {
        field.Name = "categoryImage";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CategoryImage);
        oprot.WriteFieldEnd();
      }
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the key type, the value type and the count that Read uses as its
          // loop bound. {1: 50, 3: 20} is written as header (Byte, I32, 2) followed by 1, 50, 3,
          // 20, in the dictionary's enumeration order.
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
    /// Prints every property without consulting __isset, so unset ints show as 0 and a null name
    /// appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("StarDetailResponse(");
      __sb.Append("Star_id: ");
      __sb.Append(Star_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",StarName: ");
      __sb.Append(StarName);
      __sb.Append(",Star_lvl: ");
      __sb.Append(Star_lvl);
      __sb.Append(",IconID: ");
      __sb.Append(IconID);
      __sb.Append(",Probability: ");
      __sb.Append(Probability);
      __sb.Append(",CategoryImage: ");
      __sb.Append(CategoryImage);
      __sb.Append(",AttributeMap: ");
      __sb.Append(AttributeMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
