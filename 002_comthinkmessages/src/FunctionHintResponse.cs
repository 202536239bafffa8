/*
 * Holds a four-field message (two strings, an int and another string) and converts it to and from
 * Thrift fields 1 to 4. Every property setter raises a matching __isset flag. Write emits only
 * flagged fields, and the string fields must also be non-null. Read walks the incoming fields
 * until the Stop marker and stores each recognised one through its property. A message read from a
 * stream therefore writes back just the fields it received.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FunctionHintResponse : Thrift.Protocol.TBase
  {
    private string _hint_info;
    private string _hint_name;
    /// <summary>
    /// An int cannot be null, so the icon flag is the only way to tell an unset 0 from a sent 0.
    /// </summary>
    private int _icon;
    private string _u_id;

    public string Hint_info
    {
      get
      {
        return _hint_info;
      }
      set
      {
        __isset.hint_info = true;
        this._hint_info = value;
      }
    }

    public string Hint_name
    {
      get
      {
        return _hint_name;
      }
      set
      {
        __isset.hint_name = true;
        this._hint_name = value;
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
        // Setting Icon to 0 still raises the flag. Write then sends 0 explicitly instead of
        // omitting the field.
        __isset.icon = true;
        this._icon = value;
      }
    }

    public string U_id
    {
      get
      {
        return _u_id;
      }
      set
      {
        __isset.u_id = true;
        this._u_id = value;
      }
    }


    /// <summary>
    /// Read only raises these flags and never clears them. A reused instance keeps flags, and the
    /// values behind them, from earlier reads or assignments.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool hint_info;
      public bool hint_name;
      public bool icon;
      public bool u_id;
    }

    public FunctionHintResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct. Without this check the loop would go on reading past
        // the struct's end.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Fields are matched by numeric ID, not by name, so they may arrive in any order.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Assigning through the property, not the backing field, is what raises the
              // hint_info flag.
              Hint_info = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Hint_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              U_id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole. A stream carrying extra fields can still be read.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FunctionHintResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Each block sets Name, Type and ID before
      // WriteFieldBegin, so no values carry over between fields.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Hint_info != null && __isset.hint_info) {
        field.Name = "hint_info";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Hint_info);
        oprot.WriteFieldEnd();
      }
      if (Hint_name != null && __isset.hint_name) {
        field.Name = "hint_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Hint_name);
        oprot.WriteFieldEnd();
      }
      // Unlike the string fields there is no null test here. Example: Icon = 0 with the flag set
      // writes an I32 0, while an untouched instance omits field 3.
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (U_id != null && __isset.u_id) {
        field.Name = "u_id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(U_id);
        oprot.WriteFieldEnd();
      }
      // The Stop marker must follow the last field. It is what ends the reading loop in Read on
      // the other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FunctionHintResponse(");
      __sb.Append("Hint_info: ");
      __sb.Append(Hint_info);
      __sb.Append(",Hint_name: ");
      __sb.Append(Hint_name);
      __sb.Append(",Icon: ");
      // Unset fields print their defaults: null strings append nothing, and Icon prints 0.
      __sb.Append(Icon);
      __sb.Append(",U_id: ");
      __sb.Append(U_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
