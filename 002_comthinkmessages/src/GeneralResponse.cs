/*
 * Describes one general in full as a Thrift struct with 33 fields, IDs 1 to 33, mixing scalars of
 * several widths, strings, four nested structs and two lists of structs. Property setters flag
 * presence in __isset. Read decodes in place, checks each ID against its expected wire type, and
 * hands nested structs and list elements to those types' own Read. Write walks the same IDs in
 * order, sending flagged values and leaving out null references. GeneralListResponse carries lists
 * of these, so every element of such a list passes through this Read and Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The nested structs (AdvProp, BaseProp, GeneralPeirasmos, GeneralStar) stay null until
    /// assigned or read. They are written only when non-null and flagged.
    /// </summary>
    private GeneralAdvPropResponse _advProp;
    /// <summary>
    /// This field and Cell, General_type and Soldiers_type travel as the Thrift Byte type.
    /// </summary>
    private byte _attack_type;
    /// <summary>
    /// A separate I32 field, ID 3, written and read independently of the byte-sized Attack_type at
    /// ID 2.
    /// </summary>
    private int _attack_type2;
    /// <summary>
    /// AttributeList and EquipmentOnBody are lists of structs at IDs 4 and 10. An empty list and a
    /// null list differ on the wire, because only a non-null list is written.
    /// </summary>
    private System.Collections.Generic.List<UpdateGeneralAttributeResponse> _attributeList;
    private GeneralBasePropResponse _baseProp;
    private string _category;
    private int _category_id;
    private string _category_intro;
    private byte _cell;
    private System.Collections.Generic.List<BagResponse> _equipmentOnBody;
    /// <summary>
    /// Exp and UpgradeNeedExp are 64-bit and use the I64 wire type; every other numeric field here
    /// is 32-bit or narrower.
    /// </summary>
    private long _exp;
    private GeneralPeirasmosResponse _generalPeirasmos;
    private StarDetailResponse _generalStar;
    private int _general_fighting_capacity;
    private int _general_id;
    private int _general_instance_id;
    private string _general_intro;
    private byte _general_type;
    private int _icon;
    private int _image;
    /// <summary>
    /// The one 16-bit field, ID 21, read and written with the I16 calls; a value above 32767 cannot
    /// be held here.
    /// </summary>
    private short _level;
    private string _name;
    private int _prestige;
    private int _recruit_price;
    private string _short_desc;
    private byte _soldiers_type;
    private string _specialty;
    private int _specialty_type;
    private int _star_lvl;
    private string _tacticsName;
    private int _tactics_icon;
    private string _tactics_intro;
    private long _upgradeNeedExp;

    public GeneralAdvPropResponse AdvProp
    {
      get
      {
        return _advProp;
      }
      set
      {
        // Every setter follows this pattern: flag, then store. Assigning any value, including null
        // or 0, marks the field as present for Write.
        __isset.advProp = true;
        this._advProp = value;
      }
    }

    public byte Attack_type
    {
      get
      {
        return _attack_type;
      }
      set
      {
        __isset.attack_type = true;
        this._attack_type = value;
      }
    }

    public int Attack_type2
    {
      get
      {
        return _attack_type2;
      }
      set
      {
        __isset.attack_type2 = true;
        this._attack_type2 = value;
      }
    }

    public System.Collections.Generic.List<UpdateGeneralAttributeResponse> AttributeList
    {
      get
      {
        return _attributeList;
      }
      set
      {
        // Only the reference is stored. Items later added to or removed from that list show up in
        // the next Write, because the list is walked at write time.
        __isset.attributeList = true;
        this._attributeList = value;
      }
    }

    public GeneralBasePropResponse BaseProp
    {
      get
      {
        return _baseProp;
      }
      set
      {
        __isset.baseProp = true;
        this._baseProp = value;
      }
    }

    public string Category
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

    public int Category_id
    {
      get
      {
        return _category_id;
      }
      set
      {
        __isset.category_id = true;
        this._category_id = value;
      }
    }

    public string Category_intro
    {
      get
      {
        return _category_intro;
      }
      set
      {
        __isset.category_intro = true;
        this._category_intro = value;
      }
    }

    public byte Cell
    {
      get
      {
        return _cell;
      }
      set
      {
        __isset.cell = true;
        this._cell = value;
      }
    }

    public System.Collections.Generic.List<BagResponse> EquipmentOnBody
    {
      get
      {
        return _equipmentOnBody;
      }
      set
      {
        __isset.equipmentOnBody = true;
        this._equipmentOnBody = value;
      }
    }

    public long Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public GeneralPeirasmosResponse GeneralPeirasmos
    {
      get
      {
        return _generalPeirasmos;
      }
      set
      {
        __isset.generalPeirasmos = true;
        this._generalPeirasmos = value;
      }
    }

    public StarDetailResponse GeneralStar
    {
      get
      {
        return _generalStar;
      }
      set
      {
        __isset.generalStar = true;
        this._generalStar = value;
      }
    }

    public int General_fighting_capacity
    {
      get
      {
        return _general_fighting_capacity;
      }
      set
      {
        __isset.general_fighting_capacity = true;
        this._general_fighting_capacity = value;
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

    public int General_instance_id
    {
      get
      {
        return _general_instance_id;
      }
      set
      {
        __isset.general_instance_id = true;
        this._general_instance_id = value;
      }
    }

    public string General_intro
    {
      get
      {
        return _general_intro;
      }
      set
      {
        __isset.general_intro = true;
        this._general_intro = value;
      }
    }

    public byte General_type
    {
      get
      {
        return _general_type;
      }
      set
      {
        __isset.general_type = true;
        this._general_type = value;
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

    public int Image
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

    public int Prestige
    {
      get
      {
        return _prestige;
      }
      set
      {
        __isset.prestige = true;
        this._prestige = value;
      }
    }

    public int Recruit_price
    {
      get
      {
        return _recruit_price;
      }
      set
      {
        __isset.recruit_price = true;
        this._recruit_price = value;
      }
    }

    public string Short_desc
    {
      get
      {
        return _short_desc;
      }
      set
      {
        __isset.short_desc = true;
        this._short_desc = value;
      }
    }

    public byte Soldiers_type
    {
      get
      {
        return _soldiers_type;
      }
      set
      {
        __isset.soldiers_type = true;
        this._soldiers_type = value;
      }
    }

    public string Specialty
    {
      get
      {
        return _specialty;
      }
      set
      {
        __isset.specialty = true;
        this._specialty = value;
      }
    }

    public int Specialty_type
    {
      get
      {
        return _specialty_type;
      }
      set
      {
        __isset.specialty_type = true;
        this._specialty_type = value;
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

    public string TacticsName
    {
      get
      {
        return _tacticsName;
      }
      set
      {
        __isset.tacticsName = true;
        this._tacticsName = value;
      }
    }

    public int Tactics_icon
    {
      get
      {
        return _tactics_icon;
      }
      set
      {
        __isset.tactics_icon = true;
        this._tactics_icon = value;
      }
    }

    public string Tactics_intro
    {
      get
      {
        return _tactics_intro;
      }
      set
      {
        __isset.tactics_intro = true;
        this._tactics_intro = value;
      }
    }

    public long UpgradeNeedExp
    {
      get
      {
        return _upgradeNeedExp;
      }
      set
      {
        __isset.upgradeNeedExp = true;
        this._upgradeNeedExp = value;
      }
    }


    /// <summary>
    /// Thirty-three flags, one per field, named after the wire field names. All are false after
    /// construction, so a new GeneralResponse writes only the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool advProp;
      public bool attack_type;
      public bool attack_type2;
      public bool attributeList;
      public bool baseProp;
      public bool category;
      public bool category_id;
      public bool category_intro;
      public bool cell;
      public bool equipmentOnBody;
      public bool exp;
      public bool generalPeirasmos;
      public bool generalStar;
      public bool general_fighting_capacity;
      public bool general_id;
      public bool general_instance_id;
      public bool general_intro;
      public bool general_type;
      public bool icon;
      public bool image;
      public bool level;
      public bool name;
      public bool prestige;
      public bool recruit_price;
      public bool short_desc;
      public bool soldiers_type;
      public bool specialty;
      public bool specialty_type;
      public bool star_lvl;
      public bool tacticsName;
      public bool tactics_icon;
      public bool tactics_intro;
      public bool upgradeNeedExp;
    }

    public GeneralResponse() {
    }

    /// <summary>
    /// Reads field headers until the stop marker. Anything not in the input keeps its previous
    /// value and flag, so reusing one instance across reads can carry fields over from the earlier
    /// message.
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The nested object is always new here; its Read consumes fields up to its own stop
              // marker before ReadFieldEnd below closes field 1.
              AdvProp = new GeneralAdvPropResponse();
              AdvProp.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // IDs 2, 9, 18 and 26 expect the Byte wire type; an I32 under one of those IDs is
            // skipped rather than narrowed.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Attack_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attack_type2 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaced on each occurrence of field 4; items from an earlier read are
                // discarded.
                AttributeList = new System.Collections.Generic.List<UpdateGeneralAttributeResponse>();
                // The header's Count decides how many elements follow. Each element is a fresh
                // UpdateGeneralAttributeResponse read by its own Read, so a count of 3 consumes
                // three complete nested structs.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UpdateGeneralAttributeResponse _elem3;
                  _elem3 = new UpdateGeneralAttributeResponse();
                  _elem3.Read(iprot);
                  // Elements are appended in stream order, so the list keeps the sender's order.
                  AttributeList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              BaseProp = new GeneralBasePropResponse();
              BaseProp.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Category = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Category_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Category_intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // Cell uses the same Byte check as Attack_type, at ID 9.
              Cell = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Same pattern as the attribute list, here for BagResponse elements under ID 10.
                EquipmentOnBody = new System.Collections.Generic.List<BagResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  BagResponse _elem6;
                  _elem6 = new BagResponse();
                  _elem6.Read(iprot);
                  EquipmentOnBody.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I64) {
              // ID 11 needs the I64 type; an Exp sent as I32 would be skipped, not widened.
              Exp = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 12 holds a GeneralPeirasmosResponse, decoded field by field by that type's
              // Read.
              GeneralPeirasmos = new GeneralPeirasmosResponse();
              GeneralPeirasmos.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 13 decodes a StarDetailResponse through that type's Read, nested in the same
              // way as AdvProp.
              GeneralStar = new StarDetailResponse();
              GeneralStar.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.String) {
              General_intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              General_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I16) {
              // ID 21 is I16; ReadI16 yields a short, matching the Level property.
              Level = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Recruit_price = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == Thrift.Protocol.TType.String) {
              Short_desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Soldiers_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == Thrift.Protocol.TType.String) {
              Specialty = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Specialty_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Star_lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == Thrift.Protocol.TType.String) {
              TacticsName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Tactics_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == Thrift.Protocol.TType.String) {
              Tactics_intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == Thrift.Protocol.TType.I64) {
              UpgradeNeedExp = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as a field 34, are consumed by type and dropped.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes each field, handled or skipped, before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Encodes the flagged fields in ID order 1 to 33 through one reused TField; each header is
    /// written before the TField is changed again.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // References need a non-null value as well as the flag; value-typed fields such as
      // Attack_type below need only the flag.
      if (AdvProp != null && __isset.advProp) {
        field.Name = "advProp";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        AdvProp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Byte fields are written with WriteByte under the Byte type, matching the Byte check in
      // Read.
      if (__isset.attack_type) {
        field.Name = "attack_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Attack_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.attack_type2) {
        field.Name = "attack_type2";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attack_type2);
        oprot.WriteFieldEnd();
      }
      // A flagged but empty list is still written, as a header with count 0, which the reader
      // turns into an empty non-null list.
      if (AttributeList != null && __isset.attributeList) {
        field.Name = "attributeList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header announces Struct elements and the current Count. Each element then writes
          // itself, so the list must not change size between this call and the end of the loop.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AttributeList.Count));
          foreach (UpdateGeneralAttributeResponse _iter7 in AttributeList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BaseProp != null && __isset.baseProp) {
        field.Name = "baseProp";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        BaseProp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Example: Category = "" is sent as an empty string, while Category = null sets the flag but
      // sends nothing for ID 6.
      if (Category != null && __isset.category) {
        field.Name = "category";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Category);
        oprot.WriteFieldEnd();
      }
      if (__isset.category_id) {
        field.Name = "category_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Category_id);
        oprot.WriteFieldEnd();
      }
      if (Category_intro != null && __isset.category_intro) {
        field.Name = "category_intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Category_intro);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell) {
        field.Name = "cell";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Cell);
        oprot.WriteFieldEnd();
      }
      if (EquipmentOnBody != null && __isset.equipmentOnBody) {
        field.Name = "equipmentOnBody";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // Same list layout as field 4, with BagResponse elements under ID 10.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, EquipmentOnBody.Count));
          foreach (BagResponse _iter8 in EquipmentOnBody)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Exp is written as I64 whenever flagged, including when it is 0.
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Exp);
        oprot.WriteFieldEnd();
      }
      // The nested GeneralPeirasmosResponse writes its own fields 1 to 8 and its stop marker
      // inside field 12.
      if (GeneralPeirasmos != null && __isset.generalPeirasmos) {
        field.Name = "generalPeirasmos";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        GeneralPeirasmos.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GeneralStar != null && __isset.generalStar) {
        field.Name = "generalStar";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        GeneralStar.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_fighting_capacity) {
        field.Name = "general_fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_instance_id) {
        field.Name = "general_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_instance_id);
        oprot.WriteFieldEnd();
      }
      if (General_intro != null && __isset.general_intro) {
        field.Name = "general_intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_intro);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_type) {
        field.Name = "general_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(General_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      // Level goes out as I16 to match the ID 21 case in Read.
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Level);
        oprot.WriteFieldEnd();
      }
      // Name follows the string rule: both the flag and a non-null value are required.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.recruit_price) {
        field.Name = "recruit_price";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Recruit_price);
        oprot.WriteFieldEnd();
      }
      if (Short_desc != null && __isset.short_desc) {
        field.Name = "short_desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Short_desc);
        oprot.WriteFieldEnd();
      }
      if (__isset.soldiers_type) {
        field.Name = "soldiers_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Soldiers_type);
        oprot.WriteFieldEnd();
      }
      if (Specialty != null && __isset.specialty) {
        field.Name = "specialty";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Specialty);
        oprot.WriteFieldEnd();
      }
      if (__isset.specialty_type) {
        field.Name = "specialty_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Specialty_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.star_lvl) {
        field.Name = "star_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_lvl);
        oprot.WriteFieldEnd();
      }
      if (TacticsName != null && __isset.tacticsName) {
        field.Name = "tacticsName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TacticsName);
        oprot.WriteFieldEnd();
      }
      if (__isset.tactics_icon) {
        field.Name = "tactics_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Tactics_icon);
        oprot.WriteFieldEnd();
      }
      if (Tactics_intro != null && __isset.tactics_intro) {
        field.Name = "tactics_intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tactics_intro);
        oprot.WriteFieldEnd();
      }
      // The last field, ID 33, is written as I64 just before the stop marker.
      if (__isset.upgradeNeedExp) {
        field.Name = "upgradeNeedExp";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(UpgradeNeedExp);
        oprot.WriteFieldEnd();
      }
      // The stop marker closes this struct. When this object sits inside a GeneralListResponse
      // list, it is what lets the outer reader move on to the next element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every field regardless of __isset; nested structs print in full or as &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralResponse(");
      __sb.Append("AdvProp: ");
      __sb.Append(AdvProp== null ? "<null>" : AdvProp.ToString());
      __sb.Append(",Attack_type: ");
      __sb.Append(Attack_type);
      __sb.Append(",Attack_type2: ");
      __sb.Append(Attack_type2);
      __sb.Append(",AttributeList: ");
      // The list is appended as an object, so its own ToString is used; for List<T> that is the
      // type name, not the elements.
      __sb.Append(AttributeList);
      __sb.Append(",BaseProp: ");
      __sb.Append(BaseProp== null ? "<null>" : BaseProp.ToString());
      __sb.Append(",Category: ");
      // A null string appends nothing, leaving the label followed directly by the next comma.
      __sb.Append(Category);
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Category_intro: ");
      __sb.Append(Category_intro);
      __sb.Append(",Cell: ");
      __sb.Append(Cell);
      __sb.Append(",EquipmentOnBody: ");
      __sb.Append(EquipmentOnBody);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",GeneralPeirasmos: ");
      // GeneralPeirasmos prints through its own ToString, which shows its eight fields inline.
      __sb.Append(GeneralPeirasmos== null ? "<null>" : GeneralPeirasmos.ToString());
      __sb.Append(",GeneralStar: ");
      __sb.Append(GeneralStar== null ? "<null>" : GeneralStar.ToString());
      __sb.Append(",General_fighting_capacity: ");
      __sb.Append(General_fighting_capacity);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",General_instance_id: ");
      __sb.Append(General_instance_id);
      __sb.Append(",General_intro: ");
      __sb.Append(General_intro);
      __sb.Append(",General_type: ");
      __sb.Append(General_type);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Recruit_price: ");
      __sb.Append(Recruit_price);
      __sb.Append(",Short_desc: ");
      __sb.Append(Short_desc);
      __sb.Append(",Soldiers_type: ");
      __sb.Append(Soldiers_type);
      __sb.Append(",Specialty: ");
      __sb.Append(Specialty);
      __sb.Append(",Specialty_type: ");
      __sb.Append(Specialty_type);
      __sb.Append(",Star_lvl: ");
      __sb.Append(Star_lvl);
      __sb.Append(",TacticsName: ");
      __sb.Append(TacticsName);
      __sb.Append(",Tactics_icon: ");
      __sb.Append(Tactics_icon);
      __sb.Append(",Tactics_intro: ");
      __sb.Append(Tactics_intro);
      __sb.Append(",UpgradeNeedExp: ");
      __sb.Append(UpgradeNeedExp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
