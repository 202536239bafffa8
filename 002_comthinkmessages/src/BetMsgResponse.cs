/*
 * Carries a bet message of seven fields, five ints and two strings, across a Thrift protocol. Read
 * walks the incoming fields until a Stop marker and assigns each recognised one through its
 * property, which also sets its __isset flag. Write then sends only the flagged fields, in ID
 * order 1 to 7. ToString formats all seven values for display without consulting the flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BetMsgResponse : Thrift.Protocol.TBase
  {
    private int _fight_id;
    private int _user_id;
    private string _user_name;
    private int _target_id;
    private string _target_name;
    private int _bet_user_id;
    private int _bet_money;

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

    public int Target_id
    {
      get
      {
        return _target_id;
      }
      set
      {
        __isset.target_id = true;
        this._target_id = value;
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

    public int Bet_user_id
    {
      get
      {
        return _bet_user_id;
      }
      set
      {
        __isset.bet_user_id = true;
        this._bet_user_id = value;
      }
    }

    public int Bet_money
    {
      get
      {
        return _bet_money;
      }
      set
      {
        __isset.bet_money = true;
        this._bet_money = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field. Write tests these rather than the values, so a Bet_money of 0
    /// is sent when its flag is set and omitted when it is not.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fight_id;
      public bool user_id;
      public bool user_name;
      public bool target_id;
      public bool target_name;
      public bool bet_user_id;
      public bool bet_money;
    }

    public BetMsgResponse() {
    }

    /// <summary>
    /// Read never clears earlier state. On a reused instance, a field absent from the new input
    /// keeps its previous value and flag, and only fields present in the input are replaced.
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
        // Dispatch is by field ID alone. The type check inside each case stops a value from being
        // read with the wrong decoder: for example, ID 7 sent as a String is skipped and Bet_money
        // stays unset.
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
              User_id = iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_id = iprot.ReadI32();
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
              Bet_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 7 are skipped whole, so input carrying extra fields still parses and
          // the extras are dropped.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BetMsgResponse");
      oprot.WriteStructBegin(struc);
      // One field descriptor is reused for every field. Its name, type and ID are all overwritten
      // before each WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Strings need a non-null value as well as the flag. Assigning null through User_name raises
      // the flag, but the field is still left out here.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_id) {
        field.Name = "target_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_id);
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
      if (__isset.bet_user_id) {
        field.Name = "bet_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_user_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_money) {
        field.Name = "bet_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_money);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is always written, even when no flag is set. That produces an empty
      // struct, which Read accepts with every field at its default.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists values in declaration order, separated by commas. An unset int shows as 0 and a null
    /// name appends nothing, so the output alone cannot tell an unset field from a zero or empty
    /// one.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BetMsgResponse(");
      __sb.Append("Fight_id: ");
      __sb.Append(Fight_id);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",Target_id: ");
      __sb.Append(Target_id);
      __sb.Append(",Target_name: ");
      __sb.Append(Target_name);
      __sb.Append(",Bet_user_id: ");
      __sb.Append(Bet_user_id);
      __sb.Append(",Bet_money: ");
      __sb.Append(Bet_money);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
