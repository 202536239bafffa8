/*
 * Describes one prize entry with two integers, a 64-bit count and a string, each optional and
 * flagged in __isset when assigned. Read accepts each field only under its declared ID and wire
 * type and skips the rest. Write emits flagged fields in ID order and ends with a stop marker.
 * Instances are read and written as elements of TurnplateResponse's Award list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TurnplateResourceResponse : Thrift.Protocol.TBase
  {
    private int _type;
    private int _icon;
    /// <summary>
    /// A 64-bit count, so values beyond the 32-bit range fit here.
    /// </summary>
    private long _num;
    private string _resource;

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

    public long Num
    {
      get
      {
        return _num;
      }
      set
      {
        __isset.num = true;
        this._num = value;
      }
    }

    public string Resource
    {
      get
      {
        return _resource;
      }
      set
      {
        __isset.resource = true;
        this._resource = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool icon;
      public bool num;
      public bool resource;
    }

    public TurnplateResourceResponse() {
    }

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
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 must arrive as I64; an I32 value under ID 3 is skipped, leaving Num at 0 and
            // unflagged.
            if (field.Type == Thrift.Protocol.TType.I64) {
              Num = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Resource = iprot.ReadString();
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TurnplateResourceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.num) {
        field.Name = "num";
        // Declared as I64 to match the type check in Read.
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Num);
        oprot.WriteFieldEnd();
      }
      // A null Resource is left out even when it is flagged.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Resource);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TurnplateResourceResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Num: ");
      // Num appends as a decimal long.
      __sb.Append(Num);
      __sb.Append(",Resource: ");
      __sb.Append(Resource);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
