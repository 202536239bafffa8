/*
 * Holds a flat Thrift struct of nine fields (strings, ints and one bool) and moves it to and from
 * a Thrift protocol. KingsFightResponse carries it as field 4. Each setter raises a flag in
 * __isset, Read assigns through those setters, and Write emits a field only when its flag is
 * raised, with the three strings also needing to be non-null. Field IDs 1 to 9 follow the order of
 * the properties, and Read and Write both depend on that same numbering.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class KingsMoBaiResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// These fields stay at their defaults (null, 0 or false) until a setter or Read assigns them.
    /// Writing a backing field directly skips the flag, which hides that value from Write.
    /// </summary>
    private string _award_str;
    private int _icon;
    private bool _isCan;
    private int _mobai_times;
    private int _secend_icon;
    private int _secend_user_id;
    private string _secend_user_name;
    private int _user_id;
    private string _user_name;

    public string Award_str
    {
      get
      {
        return _award_str;
      }
      set
      {
        // Assigning null raises the flag, but Write leaves the field out anyway because of its
        // null check.
        __isset.award_str = true;
        this._award_str = value;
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

    public bool IsCan
    {
      get
      {
        return _isCan;
      }
      set
      {
        // Setting false still raises the flag, so an explicit false is written on the wire, while
        // an unset IsCan is omitted altogether.
        __isset.isCan = true;
        this._isCan = value;
      }
    }

    public int Mobai_times
    {
      get
      {
        return _mobai_times;
      }
      set
      {
        __isset.mobai_times = true;
        this._mobai_times = value;
      }
    }

    public int Secend_icon
    {
      get
      {
        return _secend_icon;
      }
      set
      {
        __isset.secend_icon = true;
        this._secend_icon = value;
      }
    }

    public int Secend_user_id
    {
      get
      {
        return _secend_user_id;
      }
      set
      {
        __isset.secend_user_id = true;
        this._secend_user_id = value;
      }
    }

    public string Secend_user_name
    {
      get
      {
        return _secend_user_name;
      }
      set
      {
        __isset.secend_user_name = true;
        this._secend_user_name = value;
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

    public string User_name
    {
      get
      {
        return _user_name;
      }
      set
      {
        __isset.user_name = true;
        this._user_name = value;
      }
    }


    /// <summary>
    /// Stored by value in this object and changed in place by the setters. Clearing a flag here
    /// removes that field from the next Write without touching its value. Read never clears flags.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool award_str;
      public bool icon;
      public bool isCan;
      public bool mobai_times;
      public bool secend_icon;
      public bool secend_user_id;
      public bool secend_user_name;
      public bool user_id;
      public bool user_name;
    }

    public KingsMoBaiResponse() {
    }

    /// <summary>
    /// Loops over field headers until Stop. Fields that do not arrive keep whatever value and flag
    /// they already had, because nothing is cleared before the loop.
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
        // Each ID has one accepted wire type. For example, ID 3 must arrive as Bool and IDs 2, 4,
        // 5, 6 and 8 as I32. Any other type for a known ID, and any unknown ID, is skipped,
        // leaving the property and flag unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Award_str = iprot.ReadString();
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
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCan = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Mobai_times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Secend_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Secend_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Secend_user_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Paired with ReadFieldBegin for every field, skipped ones included.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in ID order, then Stop. For example, with Icon = 7 and User_name =
    /// "a" set and nothing else, the output is field 2 as I32 7, field 9 as a string, and Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsMoBaiResponse");
      oprot.WriteStructBegin(struc);
      // One TField value is reused, and each block overwrites Name, Type and ID before writing the
      // header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The string fields need both a raised flag and a non-null value. The int and bool fields
      // need only the flag, since they can never be null.
      if (Award_str != null && __isset.award_str) {
        field.Name = "award_str";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Award_str);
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
      if (__isset.isCan) {
        field.Name = "isCan";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCan);
        oprot.WriteFieldEnd();
      }
      if (__isset.mobai_times) {
        field.Name = "mobai_times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Mobai_times);
        oprot.WriteFieldEnd();
      }
      if (__isset.secend_icon) {
        field.Name = "secend_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Secend_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.secend_user_id) {
        field.Name = "secend_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Secend_user_id);
        oprot.WriteFieldEnd();
      }
      if (Secend_user_name != null && __isset.secend_user_name) {
        field.Name = "secend_user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Secend_user_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is the signal that ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property in property order whatever its flag, so unset ints show 0 and an unset
    /// IsCan shows False. A null string appends nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("KingsMoBaiResponse(");
      __sb.Append("Award_str: ");
      __sb.Append(Award_str);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",IsCan: ");
      __sb.Append(IsCan);
      __sb.Append(",Mobai_times: ");
      __sb.Append(Mobai_times);
      __sb.Append(",Secend_icon: ");
      __sb.Append(Secend_icon);
      __sb.Append(",Secend_user_id: ");
      __sb.Append(Secend_user_id);
      __sb.Append(",Secend_user_name: ");
      __sb.Append(Secend_user_name);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
