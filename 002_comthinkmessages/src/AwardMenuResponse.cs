/*
 * Describes one award menu entry and converts it to and from the Thrift wire format. The entry
 * holds an award type, an icon number, a display name and an operation ID. Setters raise matching
 * __isset flags. Write emits the flagged integers, and emits the name only when it is also
 * non-null. Read decodes fields by ID through the setters and skips unknown IDs and mismatched
 * types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AwardMenuResponse : Thrift.Protocol.TBase
  {
    private int _award_type;
    private int _icon;
    private string _award_name;
    private int _opration_id;

    public int Award_type
    {
      get
      {
        return _award_type;
      }
      set
      {
        __isset.award_type = true;
        this._award_type = value;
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

    public string Award_name
    {
      get
      {
        return _award_name;
      }
      set
      {
        __isset.award_name = true;
        this._award_name = value;
      }
    }

    public int Opration_id
    {
      get
      {
        return _opration_id;
      }
      set
      {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }


    /// <summary>
    /// Flags default to false and are raised by any assignment, including an assignment of 0.
    /// Clearing one afterwards suppresses that field in Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool award_type;
      public bool icon;
      public bool award_name;
      public bool opration_id;
    }

    public AwardMenuResponse() {
    }

    /// <summary>
    /// Read does not reset the object. Fields absent from the input keep the values and flags they
    /// had before, so reusing one instance can mix data from two messages.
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
              Award_type = iprot.ReadI32();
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
            // Field 3 must be a String. A different type under ID 3 is skipped and leaves
            // Award_name unchanged.
            if (field.Type == Thrift.Protocol.TType.String) {
              Award_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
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
    /// Output follows ID order 1 to 4. If Award_type = 2 and Award_name = "x" were assigned, the
    /// stream holds field 1 (I32 2), field 3 (string), then Stop. Icon and Opration_id are not
    /// sent.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardMenuResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.award_type) {
        field.Name = "award_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_type);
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
      // A null name is left out even when flagged. Assigning null therefore has the same effect on
      // the wire as never assigning the name.
      if (Award_name != null && __isset.award_name) {
        field.Name = "award_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints values without checking __isset. Unset integers appear as 0, and a null name adds
    /// nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AwardMenuResponse(");
      __sb.Append("Award_type: ");
      __sb.Append(Award_type);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Award_name: ");
      __sb.Append(Award_name);
      __sb.Append(",Opration_id: ");
      __sb.Append(Opration_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
