/*
 * Holds one record of ten optional scalar values and converts it to and from a Thrift protocol
 * stream, with no nested containers. Each property setter stores the value and raises its flag in
 * __isset. Write consults those flags to decide which of the ten fields to emit, and Read assigns
 * through the setters so every decoded field ends up flagged. Field IDs run from 1 to 10, and each
 * has one fixed wire type: String for the three text values, I64 for the two ids, Byte for State
 * and I32 for the rest. NewCrossServerFightKonckoutMatchResponse embeds it in a list and calls
 * Read and Write per element.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace com.think.messages
{
    /// <summary>
    /// 日志
    /// </summary>
  
    [Serializable]
    public class NewCrossServerKingsFightLogResponse : TBase
  {

    /// <summary>
    /// Within this class these are written only through the properties, so each one moves together
    /// with its flag.
    /// </summary>
    private string _fight_name;
    private long _user_id;
    private string _user_name;
    private long _target_user_id;
    private string _target_name;
    private byte _state;
    private int _fight_id;
    private int _score;
    private int _user_icon;
    private int _target_user_icon;

    /// <summary>
    /// Starts with all ten flags false. After a Read on a new instance, a flag is true only for
    /// fields that arrived with the expected wire type.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool fight_name;
      public bool user_id;
      public bool user_name;
      public bool target_user_id;
      public bool target_name;
      public bool state;
      public bool fight_id;
      public bool score;
      public bool user_icon;
      public bool target_user_icon;
    }

    public string Fight_name
    {
      get
      {
        return _fight_name;
      }
      set
      {
        // Any assignment raises the flag, including null, though Write still omits a null string.
        __isset.fight_name = true;
        this._fight_name = value;
      }
    }

    public long User_id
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

    public byte State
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

    public int Fight_id
    {
      get
      {
        return _fight_id;
      }
      set
      {
        __isset.fight_id = true;
        this._fight_id = value;
      }
    }

    public int Score
    {
      get
      {
        return _score;
      }
      set
      {
        __isset.score = true;
        this._score = value;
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


    /// <summary>
    /// Loops over incoming fields until the stop marker and dispatches on field ID, so senders may
    /// order fields freely. Fields absent from the stream keep whatever the object held before the
    /// call, as nothing is cleared first.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Both id fields must arrive as I64. An I32 under ID 2 is skipped, leaving User_id and
            // its flag unchanged rather than widening the value.
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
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
            // Field 6 must be tagged Byte; any other tag, even a numeric one such as I32, is
            // skipped.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              State = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Score = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 10 are skipped whole, so extra fields do not derail the remaining
          // decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every handled or skipped field, before the next field header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the flagged fields in ascending ID order, reusing one descriptor whose name, type and
    /// ID are refilled before each WriteFieldBegin. It then writes the stop marker that ends Read's
    /// loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsFightLogResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The three string fields need a non-null value as well as the flag. The seven numeric
      // fields are written whenever flagged, even if 0. For example, a record with only User_id =
      // 42 set emits field 2 and then the stop marker.
      if (Fight_name != null && __isset.fight_name) {
        field.Name = "fight_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id);
        oprot.WriteFieldEnd();
      }
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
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
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_icon) {
        field.Name = "user_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_icon) {
        field.Name = "target_user_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_icon);
        oprot.WriteFieldEnd();
      }
      // Read's loop ends only when it meets this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all ten values whether set or not, so an unset field looks the same as one set to 0
    /// or null.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("NewCrossServerKingsFightLogResponse(");
      __sb.Append("Fight_name: ");
      __sb.Append(Fight_name);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",Target_user_id: ");
      __sb.Append(Target_user_id);
      __sb.Append(",Target_name: ");
      __sb.Append(Target_name);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Fight_id: ");
      __sb.Append(Fight_id);
      __sb.Append(",Score: ");
      __sb.Append(Score);
      __sb.Append(",User_icon: ");
      __sb.Append(User_icon);
      __sb.Append(",Target_user_icon: ");
      __sb.Append(Target_user_icon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
