/*
 * Carries one fight log entry (an integer fight id and type, a success flag and a target name) and
 * converts it to and from a Thrift protocol. Setters mark __isset, Read assigns through them, and
 * Write emits fields 1 to 4 in ascending id order, only where marked. Target_name is the only
 * reference field, and it is also dropped when null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RankingFightLogResponse : Thrift.Protocol.TBase
  {
    private int _fight_id;
    private int _type;
    /// <summary>
    /// Because the flag is tracked apart from the value, a false that was read or assigned is still
    /// written, while an unassigned default false is not.
    /// </summary>
    private bool _isSuccess;
    private string _target_name;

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

    public bool IsSuccess
    {
      get
      {
        return _isSuccess;
      }
      set
      {
        __isset.isSuccess = true;
        this._isSuccess = value;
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fight_id;
      public bool type;
      public bool isSuccess;
      public bool target_name;
    }

    public RankingFightLogResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // On a Stop marker the loop breaks before ReadFieldEnd, so ReadStructEnd is the next call
        // after the marker.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Only a Bool-typed field 3 sets IsSuccess; any other type is skipped, so the flag
            // stays as it was (false on a new object).
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsSuccess = iprot.ReadBool();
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RankingFightLogResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      // Type is written whenever its flag is set, 0 included, so a reader sees field 2 absent only
      // if Type was never assigned or its flag was cleared.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.isSuccess) {
        field.Name = "isSuccess";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSuccess);
        oprot.WriteFieldEnd();
      }
      // An empty string passes this check and is written; only null is left out.
      if (Target_name != null && __isset.target_name) {
        field.Name = "target_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RankingFightLogResponse(");
      __sb.Append("Fight_id: ");
      __sb.Append(Fight_id);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",IsSuccess: ");
      // Append(bool) writes True or False. Unassigned fields show their defaults, so this string
      // cannot tell an absent value from 0 or false.
      __sb.Append(IsSuccess);
      __sb.Append(",Target_name: ");
      __sb.Append(Target_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
