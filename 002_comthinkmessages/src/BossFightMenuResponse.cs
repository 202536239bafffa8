/*
 * Carries a boss fight status: boss name and icon, maximum and current boss hp, an effect value,
 * the player's hp, a byte activity id, an int time value, an inspire count and a forces time. Each
 * setter raises its __isset flag. Write emits flagged fields in ID order 1 to 10 and closes with a
 * stop marker, and BossName must also be non-null to be written. Read restores the fields by ID
 * and type through the same setters. BossName is the only reference type, so it is the one field
 * whose null value keeps it off the wire.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightMenuResponse : Thrift.Protocol.TBase
  {
    private string _bossName;
    private int _icon;
    private int _maxHp;
    /// <summary>
    /// Hp and MaxHp are separate fields with no check tying them together, so an Hp above MaxHp is
    /// stored and sent as given.
    /// </summary>
    private int _hp;
    private int _effect;
    private int _player_hp;
    private byte _activityId;
    private int _dateTime;
    private int _inspire;
    private int _forcesTime;

    public string BossName
    {
      get
      {
        return _bossName;
      }
      set
      {
        __isset.bossName = true;
        this._bossName = value;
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

    public int MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        __isset.hp = true;
        this._hp = value;
      }
    }

    public int Effect
    {
      get
      {
        return _effect;
      }
      set
      {
        __isset.effect = true;
        this._effect = value;
      }
    }

    public int Player_hp
    {
      get
      {
        return _player_hp;
      }
      set
      {
        __isset.player_hp = true;
        this._player_hp = value;
      }
    }

    /// <summary>
    /// Sent as one Thrift Byte, unlike the other numeric fields, which are I32.
    /// </summary>
    public byte ActivityId
    {
      get
      {
        return _activityId;
      }
      set
      {
        __isset.activityId = true;
        this._activityId = value;
      }
    }

    /// <summary>
    /// Inside this class the name DateTime refers to this int property, so System.DateTime must be
    /// written with its namespace here. The value is a plain 32-bit integer with no conversion in
    /// Read or Write.
    /// </summary>
    public int DateTime
    {
      get
      {
        return _dateTime;
      }
      set
      {
        __isset.dateTime = true;
        this._dateTime = value;
      }
    }

    public int Inspire
    {
      get
      {
        return _inspire;
      }
      set
      {
        __isset.inspire = true;
        this._inspire = value;
      }
    }

    public int ForcesTime
    {
      get
      {
        return _forcesTime;
      }
      set
      {
        __isset.forcesTime = true;
        this._forcesTime = value;
      }
    }


    /// <summary>
    /// A fresh response has every flag false. Assigning a property, or setting its flag directly,
    /// is the only way to get a field written.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool bossName;
      public bool icon;
      public bool maxHp;
      public bool hp;
      public bool effect;
      public bool player_hp;
      public bool activityId;
      public bool dateTime;
      public bool inspire;
      public bool forcesTime;
    }

    public BossFightMenuResponse() {
    }

    /// <summary>
    /// Reads field headers until Stop, and each known ID is read only with its expected type.
    /// Fields absent from the stream keep their earlier values and flags.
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
              BossName = iprot.ReadString();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Effect = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Player_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // ID 7 must be a Byte. The same number sent as I32 is skipped, and ActivityId is left
            // unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ActivityId = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DateTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Inspire = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ForcesTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, which keeps the stream aligned for the next header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the header, then the flagged fields in ascending ID order, then the stop marker,
    /// overwriting the one TField for each field.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightMenuResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // BossName needs both a non-null value and its flag, so a flagged null is left out as if it
      // were never set.
      if (BossName != null && __isset.bossName) {
        field.Name = "bossName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BossName);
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
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      // A flagged Hp of 0 is still sent, so the receiver sees an explicit zero rather than a
      // missing field.
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.effect) {
        field.Name = "effect";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Effect);
        oprot.WriteFieldEnd();
      }
      if (__isset.player_hp) {
        field.Name = "player_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Player_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.activityId) {
        field.Name = "activityId";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ActivityId);
        oprot.WriteFieldEnd();
      }
      // DateTime goes out as a raw I32 exactly as stored, with no date conversion on either side
      // of the wire.
      if (__isset.dateTime) {
        field.Name = "dateTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DateTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.inspire) {
        field.Name = "inspire";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Inspire);
        oprot.WriteFieldEnd();
      }
      if (__isset.forcesTime) {
        field.Name = "forcesTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ForcesTime);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the receiving Read loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of flags. A null BossName appends nothing, and the byte
    /// ActivityId appears as its number.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightMenuResponse(");
      __sb.Append("BossName: ");
      __sb.Append(BossName);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",MaxHp: ");
      __sb.Append(MaxHp);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",Effect: ");
      __sb.Append(Effect);
      __sb.Append(",Player_hp: ");
      __sb.Append(Player_hp);
      __sb.Append(",ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(",DateTime: ");
      __sb.Append(DateTime);
      __sb.Append(",Inspire: ");
      __sb.Append(Inspire);
      __sb.Append(",ForcesTime: ");
      __sb.Append(ForcesTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
