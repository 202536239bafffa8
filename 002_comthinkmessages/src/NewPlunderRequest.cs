/*
 * Carries a plunder request of four optional fields and converts it to and from a Thrift protocol.
 * Setters mark presence in __isset and Write sends only marked fields. Read decodes fields by ID
 * through those same setters until the Stop marker, skipping unknown IDs or mismatched wire types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewPlunderRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Held as an unsigned byte (0 to 255) and written as a Thrift Byte field.
    /// </summary>
    private byte _type;
    private int _user_id;
    private int _mapId;
    private string _slogan;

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

    public int MapId
    {
      get
      {
        return _mapId;
      }
      set
      {
        __isset.mapId = true;
        this._mapId = value;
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
    /// Presence flags, all false until a setter runs; Write consults them to decide which fields go
    /// on the wire.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool user_id;
      public bool mapId;
      public bool slogan;
    }

    public NewPlunderRequest() {
    }

    /// <summary>
    /// Reads fields until Stop; any field that does not arrive leaves its property and flag as they
    /// were.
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
            // Only a Byte-typed field 1 is accepted. An I32 sent for Type is skipped, and Type
            // keeps its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
              MapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Slogan = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes each field, skipped or not, before the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits flagged fields in ID order 1 to 4, then Stop. A request with no setters called writes
    /// only the struct frame and Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewPlunderRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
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
      if (__isset.mapId) {
        field.Name = "mapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapId);
        oprot.WriteFieldEnd();
      }
      // Slogan is sent only when it is both flagged and non-null, so assigning null suppresses
      // field 4.
      if (Slogan != null && __isset.slogan) {
        field.Name = "slogan";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slogan);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all four values regardless of flags, so an unset Type or MapId prints as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewPlunderRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",MapId: ");
      __sb.Append(MapId);
      __sb.Append(",Slogan: ");
      __sb.Append(Slogan);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
