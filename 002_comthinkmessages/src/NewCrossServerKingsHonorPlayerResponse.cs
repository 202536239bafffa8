/*
 * Holds one player's entry for a cross-server honor listing and converts it to and from the Thrift
 * wire format. Each property setter stores the value and raises a matching flag in __isset. Write
 * emits only the flagged fields, in ascending ID order (1 to 8). Read walks incoming fields until
 * the Stop marker and routes each one through the same setters, so a decoded instance flags
 * exactly the fields that arrived with the expected type. A read-then-write round trip therefore
 * re-emits only what was received.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossServerKingsHonorPlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields start at the type defaults (0, null, false). Only the property setters
    /// raise the __isset flags, so assigning a backing field directly inside the class would change
    /// the value without ever putting it on the wire.
    /// </summary>
    private int _user_id;
    private string _userName;
    private int _playerLvl;
    private int _war_zone;
    private int _score;
    private string _gameFlag;
    private bool _isCanSupport;
    private int _support_num;

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // The flag is raised for any value, zero included. Setting User_id = 0 sends an I32 0,
        // while never setting it omits field 1; a reader sees 0 in both cases, and only
        // __isset.user_id differs.
        __isset.user_id = true;
        this._user_id = value;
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

    public int PlayerLvl
    {
      get
      {
        return _playerLvl;
      }
      set
      {
        __isset.playerLvl = true;
        this._playerLvl = value;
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

    public string GameFlag
    {
      get
      {
        return _gameFlag;
      }
      set
      {
        __isset.gameFlag = true;
        this._gameFlag = value;
      }
    }

    public bool IsCanSupport
    {
      get
      {
        return _isCanSupport;
      }
      set
      {
        __isset.isCanSupport = true;
        this._isCanSupport = value;
      }
    }

    public int Support_num
    {
      get
      {
        return _support_num;
      }
      set
      {
        __isset.support_num = true;
        this._support_num = value;
      }
    }


    /// <summary>
    /// Presence flags, one per wire field. The struct is a public mutable field, so a caller can
    /// clear a flag to keep that field out of the next Write without touching the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool userName;
      public bool playerLvl;
      public bool war_zone;
      public bool score;
      public bool gameFlag;
      public bool isCanSupport;
      public bool support_num;
    }

    public NewCrossServerKingsHonorPlayerResponse() {
    }

    /// <summary>
    /// Read does not reset earlier values or flags. Reusing an instance keeps any field that is
    /// absent from the new message, and the flags left over from before.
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
        // A field is taken only when both its ID and its wire type match. For example, ID 3
        // arriving as a String is skipped, which leaves PlayerLvl and its flag unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerLvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              War_zone = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Score = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              GameFlag = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Field 7 is the only boolean here, and it is accepted only as TType.Bool.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanSupport = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Support_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed with Skip, so a message carrying extra fields still parses
          // the fields this class knows.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field is closed with ReadFieldEnd, whether it was read or skipped, to keep the
        // protocol's field bookkeeping balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsHonorPlayerResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Each block overwrites Name, Type and ID
      // before WriteFieldBegin, so all three must be set in any block added later.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // String fields need both a non-null value and the flag. Assigning UserName = null raises
      // the flag, yet the field is still omitted.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerLvl) {
        field.Name = "playerLvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.war_zone) {
        field.Name = "war_zone";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(War_zone);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      if (GameFlag != null && __isset.gameFlag) {
        field.Name = "gameFlag";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GameFlag);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanSupport) {
        field.Name = "isCanSupport";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanSupport);
        oprot.WriteFieldEnd();
      }
      if (__isset.support_num) {
        field.Name = "support_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Support_num);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The text shows every field whether or not it is flagged. A null string appends nothing, so a
    /// missing UserName shows as an empty value after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossServerKingsHonorPlayerResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(",PlayerLvl: ");
      __sb.Append(PlayerLvl);
      __sb.Append(",War_zone: ");
      __sb.Append(War_zone);
      __sb.Append(",Score: ");
      __sb.Append(Score);
      __sb.Append(",GameFlag: ");
      __sb.Append(GameFlag);
      __sb.Append(",IsCanSupport: ");
      __sb.Append(IsCanSupport);
      __sb.Append(",Support_num: ");
      __sb.Append(Support_num);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
