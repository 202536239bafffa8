/*
 * Carries eight values, FriendType, Icon, IsOnLine, PlayerLevel, Sex, State, UserName and User_id,
 * across a Thrift protocol as one struct under IDs 1 to 8. IsOnLine travels as a Bool, UserName as
 * a String and the rest as 32-bit ints. Each setter flags its value in __isset; Read stores
 * incoming fields through those setters and Write sends only flagged ones, so presence is tracked
 * apart from value. Adding a field needs a matching case in Read, block in Write and flag in
 * Isset, under an unused ID.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FriendResponse : Thrift.Protocol.TBase
  {
    private int _friendType;
    private int _icon;
    /// <summary>
    /// A bool cannot tell false from never set; __isset.isOnLine is what records whether it was
    /// sent.
    /// </summary>
    private bool _isOnLine;
    private int _playerLevel;
    private int _sex;
    private int _state;
    private string _userName;
    private int _user_id;

    public int FriendType
    {
      get
      {
        return _friendType;
      }
      set
      {
        __isset.friendType = true;
        this._friendType = value;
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

    public bool IsOnLine
    {
      get
      {
        return _isOnLine;
      }
      set
      {
        // Assigning false still flags the field, so Write sends an explicit false.
        __isset.isOnLine = true;
        this._isOnLine = value;
      }
    }

    public int PlayerLevel
    {
      get
      {
        return _playerLevel;
      }
      set
      {
        __isset.playerLevel = true;
        this._playerLevel = value;
      }
    }

    public int Sex
    {
      get
      {
        return _sex;
      }
      set
      {
        __isset.sex = true;
        this._sex = value;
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

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        __isset.userName = true;
        this._userName = value;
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


    /// <summary>
    /// Eight flags, one per property, all false on construction.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool friendType;
      public bool icon;
      public bool isOnLine;
      public bool playerLevel;
      public bool sex;
      public bool state;
      public bool userName;
      public bool user_id;
    }

    public FriendResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Each pass reads one field header; the loop exits only on Stop.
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
              FriendType = iprot.ReadI32();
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
            // Field 3 must be Bool; a 0 or 1 sent as I32 is skipped rather than taken as a
            // boolean.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsOnLine = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Field 7 must be String; the value is stored as returned, and a repeated field 7
            // replaces the earlier name.
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // User_id is the last known ID; 9 and above fall to the default branch.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skip consumes the whole value of an unknown field, however nested, so the next header
          // lines up.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // Properties absent from the stream, and their flags, stay as they were before the call.
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all eight fields; each block overwrites Name, Type and ID before
      // writing the header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.friendType) {
        field.Name = "friendType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FriendType);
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
      // Written as a Bool field whenever flagged, true or false.
      if (__isset.isOnLine) {
        field.Name = "isOnLine";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsOnLine);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerLevel) {
        field.Name = "playerLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex) {
        field.Name = "sex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // UserName is the only field here that also needs a non-null value; a flagged null name is
      // left out.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      // Fields go out in ID order 1 to 8, though Read accepts them in any order.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Ends the field list so the reader's loop stops.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all eight properties whatever the flags say; a null UserName leaves nothing after its
    /// label, and IsOnLine prints as True or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendResponse(");
      __sb.Append("FriendType: ");
      __sb.Append(FriendType);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",IsOnLine: ");
      __sb.Append(IsOnLine);
      __sb.Append(",PlayerLevel: ");
      __sb.Append(PlayerLevel);
      __sb.Append(",Sex: ");
      __sb.Append(Sex);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
