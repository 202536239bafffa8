/*
 * Carries five fields for an investiture reply. The I32 fields are general id (ID 1), next icon
 * (ID 2), target value (ID 4) and type (ID 5); next name is a string (ID 3). The setters record
 * presence. Read assigns a field only when its ID and wire type both match. Write emits marked
 * fields in ascending ID order, and the string must also be non-null to be sent. Type travels as
 * I32 here, unlike the one-byte Type in InvestitureRequest, so the two are not interchangeable on
 * the wire.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class InvestitureResponse : Thrift.Protocol.TBase
  {
    private int _general_id;
    private int _next_icon;
    private string _next_name;
    private int _target_value;
    /// <summary>
    /// This field is four bytes on the wire, read and written with the I32 calls. Changing its C#
    /// type would also require changing the ID 5 case in Read and the Type block in Write.
    /// </summary>
    private int _type;

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public int Next_icon
    {
      get
      {
        return _next_icon;
      }
      set
      {
        __isset.next_icon = true;
        this._next_icon = value;
      }
    }

    public string Next_name
    {
      get
      {
        return _next_name;
      }
      set
      {
        // Assigning null marks the field present, but Write still leaves it out because of its
        // null check.
        __isset.next_name = true;
        this._next_name = value;
      }
    }

    public int Target_value
    {
      get
      {
        return _target_value;
      }
      set
      {
        __isset.target_value = true;
        this._target_value = value;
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool next_icon;
      public bool next_name;
      public bool target_value;
      public bool type;
    }

    public InvestitureResponse() {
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Next_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_value = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd closes every field, including skipped ones, so it must stay outside the
        // switch.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InvestitureResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.next_icon) {
        field.Name = "next_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Next_icon);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: a null reference is never passed to WriteString, even when the
      // flag says the field is present.
      if (Next_name != null && __isset.next_name) {
        field.Name = "next_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_value) {
        field.Name = "target_value";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_value);
        oprot.WriteFieldEnd();
      }
      // For example, with only General_id = 7 and Type = 3 set, Write emits field 1, then field 5,
      // then stop. Fields 2 to 4 are absent, and a reader leaves them unset.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("InvestitureResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Next_icon: ");
      __sb.Append(Next_icon);
      __sb.Append(",Next_name: ");
      // A null name appends nothing, so the output shows "Next_name: " followed directly by the
      // next label.
      __sb.Append(Next_name);
      __sb.Append(",Target_value: ");
      __sb.Append(Target_value);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
