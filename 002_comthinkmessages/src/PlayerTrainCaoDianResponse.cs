/*
 * Holds a byte, a string, an integer and a boolean, and reads or writes them as a Thrift struct
 * with field IDs 1 to 4. Setters flag each field in __isset, and Read fills values through those
 * setters. Write sends only flagged fields, adding a null check for the string. Unknown or
 * mistyped fields are skipped on read rather than causing a failure.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerTrainCaoDianResponse : Thrift.Protocol.TBase
  {
    private byte _site;
    private string _name;
    private int _number;
    private bool _is_light;

    public byte Site
    {
      get
      {
        return _site;
      }
      set
      {
        __isset.site = true;
        this._site = value;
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
        // A null Name still sets the flag, but Write omits the field because it also tests for
        // null.
        __isset.name = true;
        this._name = value;
      }
    }

    public int Number
    {
      get
      {
        return _number;
      }
      set
      {
        __isset.number = true;
        this._number = value;
      }
    }

    public bool Is_light
    {
      get
      {
        return _is_light;
      }
      set
      {
        __isset.is_light = true;
        this._is_light = value;
      }
    }


    /// <summary>
    /// Flags start false and change only through the setters or direct edits. Clearing a flag
    /// suppresses that field in Write while the stored value stays.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool site;
      public bool name;
      public bool number;
      public bool is_light;
    }

    public PlayerTrainCaoDianResponse() {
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
        // Each ID case checks the wire type first. For example, ID 3 arriving as a string is
        // skipped, and Number keeps its earlier value and flag.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Site = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_light = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd must follow every field, whether it was read or skipped, before the next
        // header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerTrainCaoDianResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Site is sent whenever its flag is set, including when its value is 0.
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Site);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_light) {
        field.Name = "is_light";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_light);
        oprot.WriteFieldEnd();
      }
      // The stop marker is always written last, so Read's loop ends even when no field was
      // flagged.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerTrainCaoDianResponse(");
      __sb.Append("Site: ");
      __sb.Append(Site);
      __sb.Append(",Name: ");
      // A null Name appends nothing, leaving "Name: " followed directly by the next separator.
      __sb.Append(Name);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(",Is_light: ");
      __sb.Append(Is_light);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
