/*
 * Holds thirteen optional fields about one general entry: ID, name and description, image, level,
 * fighting capacity, two status flags, an item with its name and rate text, and a trait byte. Each
 * setter marks its field in __isset. Read walks the incoming fields by ID through those setters,
 * and Write sends back only the flagged fields in ID order 1 to 13. DungeonGeneralResponse embeds
 * one of these as its field 1, so this struct is read and written inside that one's stream.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonGeneralModelResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Fields hold type defaults (0, null, false) until assigned; only __isset tells a default
    /// apart from a value that was set or received.
    /// </summary>
    private int _exploit;
    private int _fighting_capacity;
    private string _generalDesc;
    private string _generalName;
    private int _general_id;
    private int _imageID;
    /// <summary>
    /// Defaults to false, but because the flag is separate, IsCanFight explicitly set to false is
    /// still written as field 7 with value false, while an unset one is not written at all.
    /// </summary>
    private bool _isCanFight;
    private bool _isCurrentDungeonGeneral;
    private int _itemID;
    private string _itemName;
    /// <summary>
    /// Travels as a string (type String, ID 11), not a number; Read skips it if the peer sends any
    /// other type.
    /// </summary>
    private string _itemRate;
    private int _level;
    private byte _trait;

    public int Exploit
    {
      get
      {
        return _exploit;
      }
      set
      {
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public int Fighting_capacity
    {
      get
      {
        return _fighting_capacity;
      }
      set
      {
        __isset.fighting_capacity = true;
        this._fighting_capacity = value;
      }
    }

    public string GeneralDesc
    {
      get
      {
        return _generalDesc;
      }
      set
      {
        __isset.generalDesc = true;
        this._generalDesc = value;
      }
    }

    public string GeneralName
    {
      get
      {
        return _generalName;
      }
      set
      {
        __isset.generalName = true;
        this._generalName = value;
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

    public int ImageID
    {
      get
      {
        return _imageID;
      }
      set
      {
        __isset.imageID = true;
        this._imageID = value;
      }
    }

    public bool IsCanFight
    {
      get
      {
        return _isCanFight;
      }
      set
      {
        // Setting the property marks the field present whatever the value, the same as every other
        // setter in this class.
        __isset.isCanFight = true;
        this._isCanFight = value;
      }
    }

    public bool IsCurrentDungeonGeneral
    {
      get
      {
        return _isCurrentDungeonGeneral;
      }
      set
      {
        __isset.isCurrentDungeonGeneral = true;
        this._isCurrentDungeonGeneral = value;
      }
    }

    public int ItemID
    {
      get
      {
        return _itemID;
      }
      set
      {
        __isset.itemID = true;
        this._itemID = value;
      }
    }

    public string ItemName
    {
      get
      {
        return _itemName;
      }
      set
      {
        __isset.itemName = true;
        this._itemName = value;
      }
    }

    public string ItemRate
    {
      get
      {
        return _itemRate;
      }
      set
      {
        __isset.itemRate = true;
        this._itemRate = value;
      }
    }

    public int Level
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


    /// <summary>
    /// Public struct field, so flags can be read or cleared directly; clearing one suppresses that
    /// field in Write while the property keeps its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool exploit;
      public bool fighting_capacity;
      public bool generalDesc;
      public bool generalName;
      public bool general_id;
      public bool imageID;
      public bool isCanFight;
      public bool isCurrentDungeonGeneral;
      public bool itemID;
      public bool itemName;
      public bool itemRate;
      public bool level;
      public bool trait;
    }

    /// <summary>
    /// All flags start false, so Write on a fresh instance emits only the stop marker.
    /// </summary>
    public DungeonGeneralModelResponse() {
    }

    /// <summary>
    /// Consumes one struct from iprot: reads field headers until a Stop type, dispatches by ID and
    /// calls ReadFieldEnd after each field. Flags are only ever set here, so a reused instance
    /// keeps earlier values for fields not present in the new stream.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Field order on the wire does not matter; a repeated ID simply overwrites the earlier
        // value.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Each ID accepts exactly one wire type; for example field 1 sent as I64 is skipped
            // whole, so Exploit and its flag stay unchanged instead of reading a value of the
            // wrong width.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // The two status fields use the Bool wire type; an I32 0 or 1 from a peer is skipped
            // here, not converted.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanFight = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCurrentDungeonGeneral = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemRate = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            // Trait is read as a single byte; a wider integer type under ID 13 is skipped.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 13 are skipped whole, so unknown fields from a peer do not disturb
          // the rest of the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order, reusing one TField and overwriting name, type
    /// and ID for each, then the stop marker and struct end. The IDs and types here must stay equal
    /// to those in Read and to the peer's definition.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonGeneralModelResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting_capacity) {
        field.Name = "fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting_capacity);
        oprot.WriteFieldEnd();
      }
      // Strings need the flag and a non-null value; a null given to the setter is flagged but
      // still not written, so the reader cannot tell it from an unset string.
      if (GeneralDesc != null && __isset.generalDesc) {
        field.Name = "generalDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralDesc);
        oprot.WriteFieldEnd();
      }
      if (GeneralName != null && __isset.generalName) {
        field.Name = "generalName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralName);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.imageID) {
        field.Name = "imageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ImageID);
        oprot.WriteFieldEnd();
      }
      // Bool fields depend on the flag alone, so a false that was set is written as a real value.
      if (__isset.isCanFight) {
        field.Name = "isCanFight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanFight);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCurrentDungeonGeneral) {
        field.Name = "isCurrentDungeonGeneral";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCurrentDungeonGeneral);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemID) {
        field.Name = "itemID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemID);
        oprot.WriteFieldEnd();
      }
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (ItemRate != null && __isset.itemRate) {
        field.Name = "itemRate";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      // Without the stop marker the reader's loop would not end at this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all thirteen properties regardless of flags, so an unset int reads as 0, an unset
    /// bool as False and an unset string as nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonGeneralModelResponse(");
      __sb.Append("Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Fighting_capacity: ");
      __sb.Append(Fighting_capacity);
      __sb.Append(",GeneralDesc: ");
      __sb.Append(GeneralDesc);
      __sb.Append(",GeneralName: ");
      __sb.Append(GeneralName);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",ImageID: ");
      __sb.Append(ImageID);
      __sb.Append(",IsCanFight: ");
      __sb.Append(IsCanFight);
      __sb.Append(",IsCurrentDungeonGeneral: ");
      __sb.Append(IsCurrentDungeonGeneral);
      __sb.Append(",ItemID: ");
      __sb.Append(ItemID);
      __sb.Append(",ItemName: ");
      __sb.Append(ItemName);
      __sb.Append(",ItemRate: ");
      __sb.Append(ItemRate);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
