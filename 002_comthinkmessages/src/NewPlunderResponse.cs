/*
 * Carries the outcome of a plunder: current and next BannerResponse, seven int totals, a list of
 * log lines and a slogan, each with Thrift read and write. Setters flag presence in __isset. Write
 * emits flagged fields in ID order and also drops null references, while Read fills fields by ID
 * until the Stop marker and skips whatever it does not recognise. The two banner fields delegate
 * to BannerResponse's own Read and Write, so their wire form is defined there.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewPlunderResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Banner and Next_banner are nested structs; both are null until set or read.
    /// </summary>
    private BannerResponse _banner;
    private BannerResponse _next_banner;
    private int _general_soul;
    private int _money;
    private int _exploit;
    private int _forces;
    private int _food;
    private int _technique;
    private int _prestige;
    /// <summary>
    /// Null until set or read; Read builds a new list when field 10 arrives.
    /// </summary>
    private System.Collections.Generic.List<string> _plunder_log;
    private string _slogan;

    /// <summary>
    /// Setting Banner to null still marks it present, but Write skips a null banner.
    /// </summary>
    public BannerResponse Banner
    {
      get
      {
        return _banner;
      }
      set
      {
        __isset.banner = true;
        this._banner = value;
      }
    }

    public BannerResponse Next_banner
    {
      get
      {
        return _next_banner;
      }
      set
      {
        __isset.next_banner = true;
        this._next_banner = value;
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

    public System.Collections.Generic.List<string> Plunder_log
    {
      get
      {
        return _plunder_log;
      }
      set
      {
        __isset.plunder_log = true;
        this._plunder_log = value;
      }
    }

    public string Slogan
    {
      get
      {
        return _slogan;
      }
      set
      {
        __isset.slogan = true;
        this._slogan = value;
      }
    }


    /// <summary>
    /// Presence flags for all eleven fields, all false on a new instance; only setters raise them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool banner;
      public bool next_banner;
      public bool general_soul;
      public bool money;
      public bool exploit;
      public bool forces;
      public bool food;
      public bool technique;
      public bool prestige;
      public bool plunder_log;
      public bool slogan;
    }

    public NewPlunderResponse() {
    }

    /// <summary>
    /// Fills the response from iprot until Stop. Fields that do not arrive keep their current
    /// values and flags.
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
              // A new BannerResponse is created before each read, so nested data never merges into
              // an earlier banner; its Read consumes through the nested Stop marker.
              Banner = new BannerResponse();
              Banner.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Handled like field 1 but stored separately; both banners may be present at once.
              Next_banner = new BannerResponse();
              Next_banner.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Fields 3 to 9 are all I32 and follow the same pattern: accept on a matching type,
            // otherwise skip and keep the old value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Forces = iprot.ReadI32();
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
              Technique = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 10 keeps only its
                // last occurrence.
                Plunder_log = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The header's count decides how many strings are read. A count of 0 yields an
                // empty but non-null list, which Write will send back as an empty list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  Plunder_log.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Slogan arrives as field 11 here, while the request type carries it as field 4; IDs
              // are per struct.
              Slogan = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Ends every field, including skipped ones, to keep protocol framing aligned.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct frame, flagged fields in ID order 1 to 11, then Stop. The reader relies on
    /// that Stop to finish.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewPlunderResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; its Name, Type and ID are reassigned before each field is begun.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Nested structs need both a non-null value and the flag; the nested Write frames its own
      // fields and Stop.
      if (Banner != null && __isset.banner) {
        field.Name = "banner";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Banner.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Next_banner != null && __isset.next_banner) {
        field.Name = "next_banner";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Next_banner.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Int fields need only the flag, so a flagged zero is still written.
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.forces) {
        field.Name = "forces";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Forces);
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
      if (__isset.technique) {
        field.Name = "technique";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Technique);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      // Skipped when null even if flagged; an empty but non-null list is written with a count of
      // 0.
      if (Plunder_log != null && __isset.plunder_log) {
        field.Name = "plunder_log";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the String element type and Count so the reader knows how many
          // strings follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Plunder_log.Count));
          foreach (string _iter4 in Plunder_log)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Slogan is written only if non-null and flagged, as field 11.
      if (Slogan != null && __isset.slogan) {
        field.Name = "slogan";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slogan);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows every field regardless of flags. Unset ints appear as 0, and null banners are shown
    /// explicitly.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewPlunderResponse(");
      __sb.Append("Banner: ");
      // Prints <null> when there is no banner, otherwise embeds the banner's own ToString text.
      __sb.Append(Banner== null ? "<null>" : Banner.ToString());
      __sb.Append(",Next_banner: ");
      __sb.Append(Next_banner== null ? "<null>" : Next_banner.ToString());
      __sb.Append(",General_soul: ");
      __sb.Append(General_soul);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Forces: ");
      __sb.Append(Forces);
      __sb.Append(",Food: ");
      __sb.Append(Food);
      __sb.Append(",Technique: ");
      __sb.Append(Technique);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Plunder_log: ");
      // A null list or slogan adds nothing after its label.
      __sb.Append(Plunder_log);
      __sb.Append(",Slogan: ");
      __sb.Append(Slogan);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
