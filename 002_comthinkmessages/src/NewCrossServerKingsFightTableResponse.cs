/*
 * Carries one pairing between a user and a target user over a Thrift protocol: their ids, names
 * and icons, plus a state, a finish flag, a war zone and an against id. Each property setter
 * records presence in the __isset struct, and Write checks those flags so that only assigned
 * fields reach the wire. Read walks the incoming fields by numeric ID until the stop marker and
 * routes each one through its setter. A received object therefore has flags set for exactly the
 * fields the sender wrote. Write and Read must agree on IDs 1 to 10 and their wire types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossServerKingsFightTableResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields hold values only. Whether a value counts as present is tracked separately in
    /// __isset, so a default 0, false or null looks the same as an explicit one unless the flag is
    /// checked.
    /// </summary>
    private long _user_id;
    private string _user_name;
    private int _user_icon;
    private long _target_user_id;
    private string _target_name;
    private int _target_user_icon;
    private int _state;
    private bool _isFinish;
    private int _war_zone;
    private int _against_id;

    public long User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // Assigning through the property is what marks the field present. Writing _user_id
        // directly would leave the flag false, and Write would drop the value.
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

    public int User_icon
    {
      get
      {
        return _user_icon;
      }
      set
      {
        __isset.user_icon = true;
        this._user_icon = value;
      }
    }

    public long Target_user_id
    {
      get
      {
        return _target_user_id;
      }
      set
      {
        __isset.target_user_id = true;
        this._target_user_id = value;
      }
    }

    public string Target_name
    {
      get
      {
        return _target_name;
      }
      set
      {
        __isset.target_name = true;
        this._target_name = value;
      }
    }

    public int Target_user_icon
    {
      get
      {
        return _target_user_icon;
      }
      set
      {
        __isset.target_user_icon = true;
        this._target_user_icon = value;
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

    public bool IsFinish
    {
      get
      {
        return _isFinish;
      }
      set
      {
        __isset.isFinish = true;
        this._isFinish = value;
      }
    }

    public int War_zone
    {
      get
      {
        return _war_zone;
      }
      set
      {
        __isset.war_zone = true;
        this._war_zone = value;
      }
    }

    public int Against_id
    {
      get
      {
        return _against_id;
      }
      set
      {
        __isset.against_id = true;
        this._against_id = value;
      }
    }


    /// <summary>
    /// Holds one presence flag per field, all false in a fresh object. Read sets them through the
    /// property setters and Write reads them. A flag that is set still causes its value to be
    /// written even when that value is zero or false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool user_name;
      public bool user_icon;
      public bool target_user_id;
      public bool target_name;
      public bool target_user_icon;
      public bool state;
      public bool isFinish;
      public bool war_zone;
      public bool against_id;
    }

    /// <summary>
    /// Leaves every field at its default and every flag false, so writing a fresh instance emits
    /// only the field stop marker.
    /// </summary>
    public NewCrossServerKingsFightTableResponse() {
    }

    /// <summary>
    /// Fills this object from iprot in whatever order the fields arrive. Fields missing from the
    /// stream are not touched, so a reused object keeps its earlier values and flags for them.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop type ends the struct. Without this break the loop would keep reading field
        // headers past the end of the struct.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by numeric ID, not by name. Each case also checks the wire type, and a
        // mismatch is skipped rather than read, which leaves that field unset. For example, a
        // field 7 arriving as I64 is skipped, so State stays 0 and __isset.state stays false.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Target_user_id = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Target_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsFinish = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              War_zone = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Against_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 10 are skipped, so a sender with extra fields does not break this
          // reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every field, including skipped ones, so the protocol stays aligned for the next
        // field header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits only the fields whose flag is set, in ID order. One TField instance is reused, and its
    /// name, type and ID are overwritten before each header.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsFightTableResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id);
        oprot.WriteFieldEnd();
      }
      // Strings need both a non-null value and a set flag. If User_name was assigned null it is
      // left out, and the reader sees it as absent.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_icon) {
        field.Name = "user_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_id) {
        field.Name = "target_user_id";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Target_user_id);
        oprot.WriteFieldEnd();
      }
      if (Target_name != null && __isset.target_name) {
        field.Name = "target_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_icon) {
        field.Name = "target_user_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.isFinish) {
        field.Name = "isFinish";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsFinish);
        oprot.WriteFieldEnd();
      }
      if (__isset.war_zone) {
        field.Name = "war_zone";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(War_zone);
        oprot.WriteFieldEnd();
      }
      if (__isset.against_id) {
        field.Name = "against_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Against_id);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's loop on the receiving side. Without it the reader
      // would treat the bytes that follow as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so unset fields show as 0, false or empty
    /// text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossServerKingsFightTableResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",User_icon: ");
      __sb.Append(User_icon);
      __sb.Append(",Target_user_id: ");
      __sb.Append(Target_user_id);
      __sb.Append(",Target_name: ");
      __sb.Append(Target_name);
      __sb.Append(",Target_user_icon: ");
      __sb.Append(Target_user_icon);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",IsFinish: ");
      __sb.Append(IsFinish);
      __sb.Append(",War_zone: ");
      __sb.Append(War_zone);
      __sb.Append(",Against_id: ");
      __sb.Append(Against_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
