/*
 * Describes one item with twelve optional fields: ints for IDs, level, icon, effect and
 * probability; strings for the name and two descriptions; and bytes for trait, type and star
 * level. Setters flag presence in __isset, and Write emits the flagged fields as Thrift fields 1
 * to 12 in ascending order. The three strings must also be non-null to be written. Read matches
 * each incoming field on ID and wire type until the stop marker. SchemeBagResponse carries one
 * instance of this type as its nested field 5.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class SchemeDetailResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// All of these are zero or null on construction; Read and Write number them 1 through 12 in
    /// this declaration order.
    /// </summary>
    private int _instance_id;
    private int _scheme_id;
    private string _schemeName;
    private byte _trait;
    private byte _type;
    private int _requiredLevel;
    private int _iconID;
    private int _specialEfficiencyID;
    private string _description;
    private string _attribute_description;
    private byte _star_lvl;
    private int _synthetize_probability;

    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      set
      {
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int Scheme_id
    {
      get
      {
        return _scheme_id;
      }
      set
      {
        __isset.scheme_id = true;
        this._scheme_id = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="string"/>
    /// </summary>
    public string SchemeName
    {
      get
      {
        return _schemeName;
      }
      set
      {
        // A null name still sets the flag, but Write leaves the field off because of its null
        // check.
        __isset.schemeName = true;
        this._schemeName = value;
      }
    }
    
    /// <summary>
    /// 宝物特质
    /// TRAIT_NONE = 0,
    /// TRAIT_TYPE_OPEN = 1,
    /// TRAIT_TYPE_GOOD = 2,
    /// TRAIT_TYPE_SCARE = 3, 
    /// <seealso cref="byte"/>
    /// </summary>
    public byte Trait
    {
      get
      {
        return _trait;
      }
      set
      {
        // The listed values are not checked here; any byte is stored and flagged.
        __isset.trait = true;
        this._trait = value;
      }
    }
    
    /// <summary>
    /// 宝物类型
    /// ITEM_TYPE_FRAGMENT = 1,
    /// ITEM_TYPE_SCHEME = 2,
    /// 
    /// <seealso cref="byte"/>
    /// </summary>
    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Like Trait, any byte is accepted; the listed item types are not enforced by the setter.
        __isset.type = true;
        this._type = value;
      }
    }
    
    /// <summary>
    /// 需要开启等级
    /// <seealso cref="int"/>
    /// </summary>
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
    
    /// <summary>
    /// 头像
    /// <seealso cref="int"/>
    /// </summary>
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
    
    /// <summary>
    /// 特效代码
    /// <seealso cref="int"/>
    /// </summary>
    public int SpecialEfficiencyID
    {
      get
      {
        return _specialEfficiencyID;
      }
      set
      {
        __isset.specialEfficiencyID = true;
        this._specialEfficiencyID = value;
      }
    }
    
    /// <summary>
    /// 描述
    /// <seealso cref="string"/>
    /// </summary>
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
    
    /// <summary>
    /// 属性说明
    /// <seealso cref="string"/>
    /// </summary>
    public string Attribute_description
    {
      get
      {
        return _attribute_description;
      }
      set
      {
        __isset.attribute_description = true;
        this._attribute_description = value;
      }
    }
    
    /// <summary>
    /// 星级
    /// <seealso cref="byte"/>
    /// </summary>
    public byte Star_lvl
    {
      get
      {
        return _star_lvl;
      }
      set
      {
        // Any byte from 0 to 255 is stored; the setter applies no range.
        __isset.star_lvl = true;
        this._star_lvl = value;
      }
    }
    
    /// <summary>
    /// 合成概率
    /// <seealso cref="int"/>
    /// </summary>
    public int Synthetize_probability
    {
      get
      {
        return _synthetize_probability;
      }
      set
      {
        // Stored as a plain int; this class applies no range or scale to it.
        __isset.synthetize_probability = true;
        this._synthetize_probability = value;
      }
    }
    
    
    /// <summary>
    /// Public presence flags, one per field and all false on construction; Write consults them,
    /// ToString does not.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool instance_id;
      public bool scheme_id;
      public bool schemeName;
      public bool trait;
      public bool type;
      public bool requiredLevel;
      public bool iconID;
      public bool specialEfficiencyID;
      public bool description;
      public bool attribute_description;
      public bool star_lvl;
      public bool synthetize_probability;
    }
    
    public SchemeDetailResponse() {
    }
    
    /// <summary>
    /// Fills fields from the stream without clearing earlier values, so a reused instance keeps any
    /// field the new message omits.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker ends the loop; each field before it goes through the switch and then
        // ReadFieldEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Scheme_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A name arriving with another wire type is skipped, leaving SchemeName and its flag
            // as they were.
            if (field.Type == Thrift.Protocol.TType.String) {
              SchemeName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Trait, Type and Star_lvl are single Thrift bytes; one sent as I32 is skipped by its
            // case instead of being converted.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RequiredLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SpecialEfficiencyID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              Attribute_description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Star_lvl = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Example: field 12 arriving as I32 with value 35 sets Synthetize_probability to 35 and
          // flags it; the same ID arriving as a string is skipped.
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Synthetize_probability = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 12 are skipped, so added fields on the sending side do not break this
          // reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every field, matched or skipped, before the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SchemeDetailResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused; each block sets all three of Name, Type and ID before
      // WriteFieldBegin, so nothing carries over between blocks.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.scheme_id) {
        field.Name = "scheme_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Scheme_id);
        oprot.WriteFieldEnd();
      }
      // Strings need both a flag and a non-null value; e.g. SchemeName assigned null then written
      // yields no field 3, and a reader then sees SchemeName null with its flag false.
      if (SchemeName != null && __isset.schemeName) {
        field.Name = "schemeName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SchemeName);
        oprot.WriteFieldEnd();
      }
      // Byte fields are written whenever flagged, so an explicit Trait of 0 goes on the wire while
      // an unassigned Trait does not; both read back as 0, but only the first sets the flag.
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.requiredLevel) {
        field.Name = "requiredLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RequiredLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconID) {
        field.Name = "iconID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconID);
        oprot.WriteFieldEnd();
      }
      if (__isset.specialEfficiencyID) {
        field.Name = "specialEfficiencyID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SpecialEfficiencyID);
        oprot.WriteFieldEnd();
      }
      // Description and Attribute_description follow the same null-and-flag rule as SchemeName.
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (Attribute_description != null && __isset.attribute_description) {
        field.Name = "attribute_description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Attribute_description);
        oprot.WriteFieldEnd();
      }
      if (__isset.star_lvl) {
        field.Name = "star_lvl";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Star_lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.synthetize_probability) {
        field.Name = "synthetize_probability";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Synthetize_probability);
        oprot.WriteFieldEnd();
      }
      // Ends the field list so the receiving Read loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Prints every field in declaration order regardless of flags; a null string adds nothing
    /// after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SchemeDetailResponse(");
      __sb.Append("Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Scheme_id: ");
      __sb.Append(Scheme_id);
      __sb.Append(",SchemeName: ");
      __sb.Append(SchemeName);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",RequiredLevel: ");
      __sb.Append(RequiredLevel);
      __sb.Append(",IconID: ");
      __sb.Append(IconID);
      __sb.Append(",SpecialEfficiencyID: ");
      __sb.Append(SpecialEfficiencyID);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",Attribute_description: ");
      __sb.Append(Attribute_description);
      __sb.Append(",Star_lvl: ");
      __sb.Append(Star_lvl);
      __sb.Append(",Synthetize_probability: ");
      __sb.Append(Synthetize_probability);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
