/*
 * Carries twelve values as a Thrift struct under IDs 1 to 12: four 16-bit fields, two bytes, five
 * 32-bit integers and one string. Read fills them through the setters, which raise matching
 * __isset flags. Write sends only flagged values in ascending ID order, and sends the string only
 * when it is also non-null. Because the widths vary, each ID has its own wire type, and a value
 * whose type differs between writer and reader is skipped on arrival.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FightFriendDataResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Widths differ by field: shorts hold -32768 to 32767 and bytes hold 0 to 255, and each is
    /// written with the matching WriteI16 or WriteByte call.
    /// </summary>
    private short _category;
    private byte _category_type;
    private short _dander;
    private int _hp;
    private int _icon;
    /// <summary>
    /// _image is a short sent as I16, while _icon next to it is an int sent as I32.
    /// </summary>
    private short _image;
    private int _maxHp;
    private byte _ordnance_type;
    private short _release_skill_dander;
    private int _role_instance_id;
    /// <summary>
    /// _role_name starts null and is the only field that Write checks for null.
    /// </summary>
    private string _role_name;
    private int _star_lvl;

    public short Category
    {
      get
      {
        return _category;
      }
      set
      {
        __isset.category = true;
        this._category = value;
      }
    }

    public byte Category_type
    {
      get
      {
        return _category_type;
      }
      set
      {
        __isset.category_type = true;
        this._category_type = value;
      }
    }

    public short Dander
    {
      get
      {
        return _dander;
      }
      set
      {
        __isset.dander = true;
        this._dander = value;
      }
    }

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        __isset.hp = true;
        this._hp = value;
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

    public short Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public int MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    public byte Ordnance_type
    {
      get
      {
        return _ordnance_type;
      }
      set
      {
        __isset.ordnance_type = true;
        this._ordnance_type = value;
      }
    }

    public short Release_skill_dander
    {
      get
      {
        return _release_skill_dander;
      }
      set
      {
        __isset.release_skill_dander = true;
        this._release_skill_dander = value;
      }
    }

    public int Role_instance_id
    {
      get
      {
        return _role_instance_id;
      }
      set
      {
        __isset.role_instance_id = true;
        this._role_instance_id = value;
      }
    }

    public string Role_name
    {
      get
      {
        return _role_name;
      }
      set
      {
        __isset.role_name = true;
        this._role_name = value;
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


    /// <summary>
    /// Flags start false and are raised only by setters. Read leaves a flag false when its field is
    /// absent or arrives with the wrong type.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool category;
      public bool category_type;
      public bool dander;
      public bool hp;
      public bool icon;
      public bool image;
      public bool maxHp;
      public bool ordnance_type;
      public bool release_skill_dander;
      public bool role_instance_id;
      public bool role_name;
      public bool star_lvl;
    }

    public FightFriendDataResponse() {
    }

    /// <summary>
    /// Consumes one struct: it reads headers until Stop, stores recognised IDs whose wire type
    /// matches, and skips the rest. Nothing is cleared first, so on a reused instance a field
    /// missing from this message keeps its older value and flag.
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
            // Category is accepted only as I16; the same ID sent as I32 would be skipped, leaving
            // Category and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Category = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Category_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Dander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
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
            // Image is matched against I16, unlike Icon at ID 5, which expects I32. Sending either
            // one with the other's type makes it skip.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Image = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // Ordnance_type, like Category_type at ID 2, must arrive as Byte.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Ordnance_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Release_skill_dander = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Role_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // Role_name is the only string; any other type under ID 11 leaves it untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              Role_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Star_lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 12 or below 1 are skipped whole, so a sender with more fields can still be
          // read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order, then the stop marker and struct end. One TField
    /// is reused, and every block resets its name, type and ID.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightFriendDataResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: an instance with only Hp = 80 and Role_name = null set writes just field 4. Field
      // 11 is flagged but dropped by its null check.
      if (__isset.category) {
        field.Name = "category";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Category);
        oprot.WriteFieldEnd();
      }
      if (__isset.category_type) {
        field.Name = "category_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Category_type);
        oprot.WriteFieldEnd();
      }
      // Dander and Release_skill_dander are both shorts and go out as I16 at IDs 3 and 9.
      if (__isset.dander) {
        field.Name = "dander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Dander);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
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
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Image);
        oprot.WriteFieldEnd();
      }
      // MaxHp is written whenever it is flagged, with no check against Hp; the two are independent
      // values here.
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.ordnance_type) {
        field.Name = "ordnance_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Ordnance_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.release_skill_dander) {
        field.Name = "release_skill_dander";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Release_skill_dander);
        oprot.WriteFieldEnd();
      }
      if (__isset.role_instance_id) {
        field.Name = "role_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Role_instance_id);
        oprot.WriteFieldEnd();
      }
      // Needs both a non-null Role_name and its flag; otherwise a reader sees no field 11, not an
      // empty string.
      if (Role_name != null && __isset.role_name) {
        field.Name = "role_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Role_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.star_lvl) {
        field.Name = "star_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_lvl);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's while loop; without it, the reader would go on
      // parsing the bytes that follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all twelve values regardless of flags, so unset and zero values look alike. A null
    /// Role_name appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightFriendDataResponse(");
      __sb.Append("Category: ");
      __sb.Append(Category);
      __sb.Append(",Category_type: ");
      __sb.Append(Category_type);
      __sb.Append(",Dander: ");
      __sb.Append(Dander);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",MaxHp: ");
      __sb.Append(MaxHp);
      __sb.Append(",Ordnance_type: ");
      __sb.Append(Ordnance_type);
      __sb.Append(",Release_skill_dander: ");
      __sb.Append(Release_skill_dander);
      __sb.Append(",Role_instance_id: ");
      __sb.Append(Role_instance_id);
      __sb.Append(",Role_name: ");
      __sb.Append(Role_name);
      __sb.Append(",Star_lvl: ");
      __sb.Append(Star_lvl);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
