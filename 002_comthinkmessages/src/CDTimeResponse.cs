/*
 * Holds one record of eight optional fields, IDs 1 to 8: CdTime, Color, Type, Id, IsCanUse, State,
 * Name and Desc. It converts the record to and from Thrift fields. It is the element type
 * CDTimeListResponse reads and writes in its list, so each list entry on the wire is one of these
 * structs closed by its own Stop marker. Every setter raises its own flag in __isset, and Write
 * tests those flags, plus non-null for Name and Desc.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class CDTimeResponse : Thrift.Protocol.TBase
  {
    private int _cdTime;
    private int _color;
    private byte _type;
    private int _id;
    /// <summary>
    /// A false value is still written once IsCanUse has been assigned, so the reader can tell an
    /// explicit false from a missing field through __isset.isCanUse.
    /// </summary>
    private bool _isCanUse;
    private int _state;
    private string _name;
    private string _desc;

    public int CdTime
    {
      get
      {
        return _cdTime;
      }
      set
      {
        __isset.cdTime = true;
        this._cdTime = value;
      }
    }

    public int Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }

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

    public bool IsCanUse
    {
      get
      {
        return _isCanUse;
      }
      set
      {
        __isset.isCanUse = true;
        this._isCanUse = value;
      }
    }

    public int State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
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

    public string Desc
    {
      get
      {
        return _desc;
      }
      set
      {
        __isset.desc = true;
        this._desc = value;
      }
    }


    /// <summary>
    /// Public and mutable. Each flag gates one block in Write, and this class never lowers a flag.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool cdTime;
      public bool color;
      public bool type;
      public bool id;
      public bool isCanUse;
      public bool state;
      public bool name;
      public bool desc;
    }

    public CDTimeResponse() {
    }

    /// <summary>
    /// Each case accepts only the wire type that Write uses for that ID. For example, field 3 must
    /// be Byte and field 5 Bool; anything else under those IDs is skipped, leaving the property and
    /// its flag untouched.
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
          // Field IDs here must match those in Write; changing one on only one side makes the
          // other side skip the field as unknown.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CdTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Color = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanUse = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their wire type, so input carrying an extra field, say a
          // field 9 of type I32, is still read without error.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CDTimeResponse");
      oprot.WriteStructBegin(struc);
      // The same field descriptor is refilled for each field before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.cdTime) {
        field.Name = "cdTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CdTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.color) {
        field.Name = "color";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanUse) {
        field.Name = "isCanUse";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanUse);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // Setting Name to null raises its flag, but the null check here still drops field 7. A
      // reader then sees Name absent rather than empty.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Desc != null && __isset.desc) {
        field.Name = "desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends this struct, which lets a containing list read the next element right
      // after it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every field in declaration order with no regard to flags; a null Name or Desc shows as
    /// nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CDTimeResponse(");
      __sb.Append("CdTime: ");
      __sb.Append(CdTime);
      __sb.Append(",Color: ");
      __sb.Append(Color);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(",IsCanUse: ");
      __sb.Append(IsCanUse);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Desc: ");
      __sb.Append(Desc);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
