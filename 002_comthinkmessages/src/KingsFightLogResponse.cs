/*
 * Encodes and decodes a Thrift record with two integers (fight_id, state) and three strings
 * (fight_name, target_name, user_name). Setters mark each field in __isset. Write emits only the
 * marked fields, and only the non-null strings, in ID order 1 to 5. Read restores them by routing
 * each header's ID and type back through the setters until the stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class KingsFightLogResponse : Thrift.Protocol.TBase
  {
    private int _fight_id;
    private string _fight_name;
    private int _state;
    private string _target_name;
    private string _user_name;

    public int Fight_id
    {
      get
      {
        return _fight_id;
      }
      set
      {
        // Raising the flag here is what lets Write tell an assigned 0 from a field that was never
        // touched.
        __isset.fight_id = true;
        this._fight_id = value;
      }
    }

    public string Fight_name
    {
      get
      {
        return _fight_name;
      }
      set
      {
        __isset.fight_name = true;
        this._fight_name = value;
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
    /// The flags are public, and Read never clears them, so a reused instance keeps the flags of
    /// fields that are missing from a new stream.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fight_id;
      public bool fight_name;
      public bool state;
      public bool target_name;
      public bool user_name;
    }

    public KingsFightLogResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Headers are read in whatever order they arrive; a repeated ID simply overwrites the
      // earlier value through the setter.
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
            // The type must match exactly; a field 1 sent with another wire type is skipped, and
            // Fight_id keeps whatever it held before.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Target_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1–5 are skipped in full so the next ReadFieldBegin starts at a real
          // header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightLogResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is refilled for each field before its header is written.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      // A string field needs both its flag and a non-null value; setting Fight_name = null raises
      // the flag, but the field is still left out.
      if (Fight_name != null && __isset.fight_name) {
        field.Name = "fight_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (Target_name != null && __isset.target_name) {
        field.Name = "target_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_name);
        oprot.WriteFieldEnd();
      }
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct for a reader; Read's loop depends on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values whether or not they were set; unset integers show as 0, and a null
    /// string appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("KingsFightLogResponse(");
      __sb.Append("Fight_id: ");
      __sb.Append(Fight_id);
      __sb.Append(",Fight_name: ");
      __sb.Append(Fight_name);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Target_name: ");
      __sb.Append(Target_name);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
