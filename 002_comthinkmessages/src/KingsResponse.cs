/*
 * Holds a two-field Thrift struct, an int and a string, and moves it to and from a Thrift
 * protocol. KingsFightResponse reads and writes a list of these as its field 3. Setters raise
 * __isset flags, Read assigns through the setters, and Write emits only the flagged fields, with
 * the string also needing to be non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class KingsResponse : Thrift.Protocol.TBase
  {
    private int _fight_times;
    private string _user_name;

    public int Fight_times
    {
      get
      {
        return _fight_times;
      }
      set
      {
        // The flag is raised even for 0, so an explicit 0 is written while an untouched
        // Fight_times is omitted.
        __isset.fight_times = true;
        this._fight_times = value;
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fight_times;
      public bool user_name;
    }

    public KingsResponse() {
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
        // ID 1 must be I32 and ID 2 must be String. A mismatched type or an unknown ID is skipped,
        // and a field that is absent keeps its earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_times = iprot.ReadI32();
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_times) {
        field.Name = "fight_times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_times);
        oprot.WriteFieldEnd();
      }
      // A null User_name is left out even when its flag is raised by assigning null.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values regardless of flags, and a null User_name prints as nothing after its
    /// label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("KingsResponse(");
      __sb.Append("Fight_times: ");
      __sb.Append(Fight_times);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
