/*
 * Carries a one-byte type code, an integer id and a name, encoded as Thrift fields 1 (Byte), 2
 * (I32) and 3 (String). Setters flag each value in __isset, and Read fills the values through the
 * setters until the Stop marker. Write sends only flagged values and leaves out a name that is
 * flagged but null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ToShowOffRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// This is stored as a C# byte and sent with the Byte wire type, so the code is limited to the
    /// byte range.
    /// </summary>
    private byte _showOff_type;
    private int _showOff_id;
    private string _show_name;

    public byte ShowOff_type
    {
      get
      {
        return _showOff_type;
      }
      set
      {
        __isset.showOff_type = true;
        this._showOff_type = value;
      }
    }

    public int ShowOff_id
    {
      get
      {
        return _showOff_id;
      }
      set
      {
        __isset.showOff_id = true;
        this._showOff_id = value;
      }
    }

    public string Show_name
    {
      get
      {
        return _show_name;
      }
      set
      {
        __isset.show_name = true;
        this._show_name = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool showOff_type;
      public bool showOff_id;
      public bool show_name;
    }

    public ToShowOffRequest() {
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
            // The wire type must be exactly Byte. An I32 under id 1 is skipped, and ShowOff_type
            // keeps its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ShowOff_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ShowOff_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Show_name = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ToShowOffRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only ShowOff_id = 7 set, the output holds field 2 followed by the Stop
      // marker.
      if (__isset.showOff_type) {
        field.Name = "showOff_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ShowOff_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.showOff_id) {
        field.Name = "showOff_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShowOff_id);
        oprot.WriteFieldEnd();
      }
      if (Show_name != null && __isset.show_name) {
        field.Name = "show_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Show_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ToShowOffRequest(");
      __sb.Append("ShowOff_type: ");
      // The byte prints as its decimal value, and an unset name prints as nothing.
      __sb.Append(ShowOff_type);
      __sb.Append(",ShowOff_id: ");
      __sb.Append(ShowOff_id);
      __sb.Append(",Show_name: ");
      __sb.Append(Show_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
