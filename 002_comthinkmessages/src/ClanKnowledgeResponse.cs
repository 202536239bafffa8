/*
 * Holds one clan knowledge entry of fourteen values, two strings (Name and PropertyIntro) and
 * twelve integers, and moves it across a Thrift protocol with field IDs 1 to 14. Every property
 * setter raises its own flag in __isset, and Read assigns through those setters. Write sends only
 * the flagged fields, in ID order, and the strings must also be non-null. The entry travels on its
 * own and also nested inside ClanKnowledgeRDResponse, whose Read and Write call this type's, so
 * this Read must consume the stream exactly up to its own Stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanKnowledgeResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields keep their values even when unflagged. Write consults __isset, not these
    /// fields, to decide what is sent.
    /// </summary>
    private int _id;
    private string _name;
    private int _lvl;
    private int _nextLvl;
    private string _propertyIntro;
    private int _consume;
    private int _icon;
    private int _sysUpgradeTime;
    private int _curUpgradeTime;
    private int _maxLvl;
    private int _treasury_money_speed;
    private int _gold_speed;
    private int _optOpen;
    private int _type;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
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

    public int Lvl
    {
      get
      {
        return _lvl;
      }
      set
      {
        // Every assignment raises the flag, so Lvl = 0 is sent as 0, while a Lvl that was never
        // assigned is left out of Write.
        __isset.lvl = true;
        this._lvl = value;
      }
    }

    public int NextLvl
    {
      get
      {
        return _nextLvl;
      }
      set
      {
        __isset.nextLvl = true;
        this._nextLvl = value;
      }
    }

    public string PropertyIntro
    {
      get
      {
        return _propertyIntro;
      }
      set
      {
        __isset.propertyIntro = true;
        this._propertyIntro = value;
      }
    }

    public int Consume
    {
      get
      {
        return _consume;
      }
      set
      {
        __isset.consume = true;
        this._consume = value;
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

    public int SysUpgradeTime
    {
      get
      {
        return _sysUpgradeTime;
      }
      set
      {
        __isset.sysUpgradeTime = true;
        this._sysUpgradeTime = value;
      }
    }

    public int CurUpgradeTime
    {
      get
      {
        return _curUpgradeTime;
      }
      set
      {
        __isset.curUpgradeTime = true;
        this._curUpgradeTime = value;
      }
    }

    public int MaxLvl
    {
      get
      {
        return _maxLvl;
      }
      set
      {
        __isset.maxLvl = true;
        this._maxLvl = value;
      }
    }

    public int Treasury_money_speed
    {
      get
      {
        return _treasury_money_speed;
      }
      set
      {
        __isset.treasury_money_speed = true;
        this._treasury_money_speed = value;
      }
    }

    public int Gold_speed
    {
      get
      {
        return _gold_speed;
      }
      set
      {
        __isset.gold_speed = true;
        // Setting Gold_speed flags only that one field. None of the integer values here are kept
        // in step with each other by this class.
        this._gold_speed = value;
      }
    }

    public int OptOpen
    {
      get
      {
        return _optOpen;
      }
      set
      {
        __isset.optOpen = true;
        this._optOpen = value;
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


    /// <summary>
    /// Holds one flag per property, all false on construction. Clearing a flag directly stops that
    /// field from being sent in the next Write without changing the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool name;
      public bool lvl;
      public bool nextLvl;
      public bool propertyIntro;
      public bool consume;
      public bool icon;
      public bool sysUpgradeTime;
      public bool curUpgradeTime;
      public bool maxLvl;
      public bool treasury_money_speed;
      public bool gold_speed;
      public bool optOpen;
      public bool type;
    }

    public ClanKnowledgeResponse() {
    }

    /// <summary>
    /// Reads until Stop, matching each field ID to its property. A field whose wire type differs
    /// from the expected one, or whose ID is outside 1 to 14, is skipped whole, so the stream stays
    /// aligned for the next field.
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
              // For example, a stream with field 1 as I32 7 and field 3 as I32 2 sets Id to 7 and
              // Lvl to 2 and flags only those two. The other twelve properties keep their earlier
              // values and flags.
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Name is read only when the field is tagged as String. A field 2 with any other tag
              // is skipped, and Name keeps its earlier value.
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NextLvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              PropertyIntro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SysUpgradeTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurUpgradeTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxLvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Treasury_money_speed = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold_speed = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OptOpen = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so a stream that carries field 15 or higher still parses
          // here, with the extra data dropped.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// A single TField is reused, with its name, type and ID overwritten before each header, so
    /// each header written depends only on the values set just before its WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanKnowledgeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // Name and PropertyIntro need both a non-null value and their flag. The twelve integer
      // fields need only the flag.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl) {
        field.Name = "lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextLvl) {
        field.Name = "nextLvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextLvl);
        oprot.WriteFieldEnd();
      }
      if (PropertyIntro != null && __isset.propertyIntro) {
        field.Name = "propertyIntro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PropertyIntro);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume) {
        field.Name = "consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.sysUpgradeTime) {
        field.Name = "sysUpgradeTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SysUpgradeTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.curUpgradeTime) {
        field.Name = "curUpgradeTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurUpgradeTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxLvl) {
        field.Name = "maxLvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.treasury_money_speed) {
        field.Name = "treasury_money_speed";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Treasury_money_speed);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold_speed) {
        field.Name = "gold_speed";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold_speed);
        oprot.WriteFieldEnd();
      }
      if (__isset.optOpen) {
        field.Name = "optOpen";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OptOpen);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Stop closes the field list. The Read loop on the receiving side ends at this marker, and
      // when this struct is nested in ClanKnowledgeRDResponse, reading of the outer struct resumes
      // after it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all fourteen properties in ID order regardless of their flags. Null strings add
    /// nothing after their labels, and unset integers show 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanKnowledgeResponse(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Lvl: ");
      __sb.Append(Lvl);
      __sb.Append(",NextLvl: ");
      __sb.Append(NextLvl);
      __sb.Append(",PropertyIntro: ");
      __sb.Append(PropertyIntro);
      __sb.Append(",Consume: ");
      __sb.Append(Consume);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",SysUpgradeTime: ");
      __sb.Append(SysUpgradeTime);
      __sb.Append(",CurUpgradeTime: ");
      __sb.Append(CurUpgradeTime);
      __sb.Append(",MaxLvl: ");
      __sb.Append(MaxLvl);
      __sb.Append(",Treasury_money_speed: ");
      __sb.Append(Treasury_money_speed);
      __sb.Append(",Gold_speed: ");
      __sb.Append(Gold_speed);
      __sb.Append(",OptOpen: ");
      __sb.Append(OptOpen);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
