/*
 * Describes one collect entry with twelve optional fields, exchanged over a Thrift protocol: map
 * and user IDs, an output type, a banner name and icon, and seven integer amounts. It is the
 * element type of WorldCollectListResponse's list. Each setter flags its field in __isset. Write
 * emits flagged fields in ID order 1 to 12, and the banner name must also be non-null. Read
 * decodes fields in any order through the setters and skips unknown IDs or unexpected wire types,
 * so the reader stays aligned on the stream even when the entry is nested in a list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WorldCollectResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields are private, so values change only through the setters, which also flag them.
    /// A 0 or null here means "not received" only when the matching flag is false.
    /// </summary>
    private int _mapID;
    private int _user_id;
    private int _output_type;
    private string _banner_name;
    private int _banner_icon;
    private int _money;
    private int _food;
    private int _forces;
    private int _exploit;
    private int _prestige;
    private int _technique;
    private int _general_soul;

    public int MapID
    {
      get
      {
        return _mapID;
      }
      set
      {
        __isset.mapID = true;
        this._mapID = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public int Output_type
    {
      get
      {
        return _output_type;
      }
      set
      {
        __isset.output_type = true;
        this._output_type = value;
      }
    }

    /// <summary>
    /// The only non-integer field. It can be null, and Write omits a null name even though the
    /// setter flagged it.
    /// </summary>
    public string Banner_name
    {
      get
      {
        return _banner_name;
      }
      set
      {
        __isset.banner_name = true;
        this._banner_name = value;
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

    public int Money
    {
      get
      {
        return _money;
      }
      set
      {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Food
    {
      get
      {
        return _food;
      }
      set
      {
        __isset.food = true;
        this._food = value;
      }
    }

    public int Forces
    {
      get
      {
        return _forces;
      }
      set
      {
        __isset.forces = true;
        this._forces = value;
      }
    }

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

    public int Technique
    {
      get
      {
        return _technique;
      }
      set
      {
        __isset.technique = true;
        this._technique = value;
      }
    }

    public int General_soul
    {
      get
      {
        return _general_soul;
      }
      set
      {
        __isset.general_soul = true;
        this._general_soul = value;
      }
    }


    /// <summary>
    /// Flags persist across Read calls. WorldCollectListResponse.Read builds a fresh instance per
    /// element, so stale flags appear only when an instance is reused elsewhere.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool mapID;
      public bool user_id;
      public bool output_type;
      public bool banner_name;
      public bool banner_icon;
      public bool money;
      public bool food;
      public bool forces;
      public bool exploit;
      public bool prestige;
      public bool technique;
      public bool general_soul;
    }

    /// <summary>
    /// WorldCollectListResponse.Read calls this parameterless constructor before reading each list
    /// element, so every element starts with all flags false.
    /// </summary>
    public WorldCollectResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads until Stop. When this struct is nested in a list, that Stop marks the end of this
      // entry, and control returns to the list loop for the next element.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // Each case accepts one wire type. For example, field 6 arriving as I32 sets Money and
          // its flag, while field 6 as a string is skipped and Money stays unchanged.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Output_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 is the only case that expects String rather than I32.
            if (field.Type == Thrift.Protocol.TType.String) {
              Banner_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Banner_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Food = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Forces = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Technique = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs below 1 or above 12 are skipped whole, including any nested containers, through
          // TProtocolUtil.Skip.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// For each list element, WorldCollectListResponse.Write calls this after writing the list
    /// header, and it must emit exactly one complete struct.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WorldCollectResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused. Every block sets name, type and ID before WriteFieldBegin, so
      // nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Integer fields are written whenever flagged. An explicitly set 0 goes out, while an unset
      // field is left off and the reader keeps its own default.
      if (__isset.mapID) {
        field.Name = "mapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapID);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.output_type) {
        field.Name = "output_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Output_type);
        oprot.WriteFieldEnd();
      }
      // Requires both non-null and flagged, because assigning null through the setter still sets
      // the flag.
      if (Banner_name != null && __isset.banner_name) {
        field.Name = "banner_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Banner_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.banner_icon) {
        field.Name = "banner_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Banner_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.food) {
        field.Name = "food";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Food);
        oprot.WriteFieldEnd();
      }
      if (__isset.forces) {
        field.Name = "forces";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Forces);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.technique) {
        field.Name = "technique";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Technique);
        oprot.WriteFieldEnd();
      }
      // The last optional field; every block follows the same rule that only the flag decides,
      // because integers have no null state.
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends this struct; inside a list, it also lets the reader finish this
      // element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all twelve fields regardless of flags. For example, an instance with only Money = 5
    /// set shows 0 for the other integers and nothing after "Banner_name: " because the name is
    /// null.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WorldCollectResponse(");
      __sb.Append("MapID: ");
      __sb.Append(MapID);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Output_type: ");
      __sb.Append(Output_type);
      __sb.Append(",Banner_name: ");
      __sb.Append(Banner_name);
      __sb.Append(",Banner_icon: ");
      __sb.Append(Banner_icon);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Food: ");
      __sb.Append(Food);
      __sb.Append(",Forces: ");
      __sb.Append(Forces);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Technique: ");
      __sb.Append(Technique);
      __sb.Append(",General_soul: ");
      __sb.Append(General_soul);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
