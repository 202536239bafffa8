/*
 * Packs three 32-bit integers and two single bytes into a Thrift struct under IDs 1 to 5, which
 * Read fills from a protocol and Write sends. Each setter raises its __isset flag, and Write sends
 * exactly the flagged fields in ID order. There are no strings or lists here, so there are no null
 * checks. ToString prints all five values unconditionally.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FarmlandOreRequest : Thrift.Protocol.TBase
  {
    private int _area_id;
    private int _area_type;
    private int _city_id;
    /// <summary>
    /// _index and _type are C# bytes, 0 to 255, and travel as Thrift Byte fields rather than as I32
    /// like the other three.
    /// </summary>
    private byte _index;
    private byte _type;

    public int Area_id
    {
      get
      {
        return _area_id;
      }
      set
      {
        __isset.area_id = true;
        this._area_id = value;
      }
    }

    public int Area_type
    {
      get
      {
        return _area_type;
      }
      set
      {
        __isset.area_type = true;
        this._area_type = value;
      }
    }

    public int City_id
    {
      get
      {
        return _city_id;
      }
      set
      {
        __isset.city_id = true;
        this._city_id = value;
      }
    }

    public byte Index
    {
      get
      {
        return _index;
      }
      set
      {
        __isset.index = true;
        this._index = value;
      }
    }

    /// <summary>
    /// This property shares its name with TField.Type but is unrelated to it: inside Read,
    /// field.Type is the wire type of the incoming header, while Type is this value.
    /// </summary>
    public byte Type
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
    /// All flags start false, and Write sends nothing for a field whose flag is still false,
    /// whatever its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool area_id;
      public bool area_type;
      public bool city_id;
      public bool index;
      public bool type;
    }

    public FarmlandOreRequest() {
    }

    /// <summary>
    /// Reads headers until Stop. A recognised ID is stored only when its wire type matches, so
    /// field 4 sent as I32 instead of Byte is skipped and Index keeps its earlier value.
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
              Area_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Area_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              City_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Uses ReadByte for IDs 4 and 5, matching the WriteByte calls in Write; a sender must
            // use the Byte type for these fields to be accepted.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Index = iprot.ReadByte();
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// On a fresh instance only the stop marker is written. Example: setting just City_id = 5 and
    /// Index = 2 writes field 3 as I32 and field 4 as Byte, and nothing else.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FarmlandOreRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.area_id) {
        field.Name = "area_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Area_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.area_type) {
        field.Name = "area_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Area_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.city_id) {
        field.Name = "city_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(City_id);
        oprot.WriteFieldEnd();
      }
      // Index = 0 assigned explicitly is still sent, since the check is on the flag, not on the
      // value.
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Index);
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FarmlandOreRequest(");
      __sb.Append("Area_id: ");
      __sb.Append(Area_id);
      __sb.Append(",Area_type: ");
      __sb.Append(Area_type);
      __sb.Append(",City_id: ");
      __sb.Append(City_id);
      __sb.Append(",Index: ");
      // Byte values append as numbers, for example "Index: 2", through StringBuilder.Append(byte).
      __sb.Append(Index);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
