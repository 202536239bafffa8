/*
 * Holds one player record of a string and eight numeric fields, and reads or writes it as a Thrift
 * struct with field IDs 1 to 9. Setters raise per-field flags in __isset, and those flags decide
 * what Write emits. Read assigns values through the same setters, so a decoded record flags
 * exactly the fields that were present. ClanFightPlayerMoveResponse nests this record as its field
 * 1 and calls this Read and Write directly on its own protocol.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPlayerResponse : Thrift.Protocol.TBase
  {
    private string _playerName;
    private int _clan_ranking_id;
    private int _uid;
    private int _icon;
    private byte _playerType;
    private int _group;
    private int _winnerKillNum;
    private int _alreadyWayTime;
    private int _godTimes;

    public string PlayerName
    {
      get
      {
        return _playerName;
      }
      set
      {
        // Assigning null raises the flag, but Write also requires a non-null name, so a null
        // PlayerName is left out of field 1.
        __isset.playerName = true;
        this._playerName = value;
      }
    }

    public int Clan_ranking_id
    {
      get
      {
        return _clan_ranking_id;
      }
      set
      {
        // Value fields have no null state, so the flag alone marks presence. Explicitly setting 0
        // sends 0, while never setting the field leaves it off the wire.
        __isset.clan_ranking_id = true;
        this._clan_ranking_id = value;
      }
    }

    public int Uid
    {
      get
      {
        return _uid;
      }
      set
      {
        __isset.uid = true;
        this._uid = value;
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

    public byte PlayerType
    {
      get
      {
        return _playerType;
      }
      set
      {
        __isset.playerType = true;
        this._playerType = value;
      }
    }

    public int Group
    {
      get
      {
        return _group;
      }
      set
      {
        __isset.group = true;
        this._group = value;
      }
    }

    public int WinnerKillNum
    {
      get
      {
        return _winnerKillNum;
      }
      set
      {
        __isset.winnerKillNum = true;
        this._winnerKillNum = value;
      }
    }

    public int AlreadyWayTime
    {
      get
      {
        return _alreadyWayTime;
      }
      set
      {
        __isset.alreadyWayTime = true;
        this._alreadyWayTime = value;
      }
    }

    public int GodTimes
    {
      get
      {
        return _godTimes;
      }
      set
      {
        __isset.godTimes = true;
        this._godTimes = value;
      }
    }


    /// <summary>
    /// All flags start false. The struct is public, so a caller can clear a flag to leave a field
    /// out of Write while the value stays readable.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool playerName;
      public bool clan_ranking_id;
      public bool uid;
      public bool icon;
      public bool playerType;
      public bool group;
      public bool winnerKillNum;
      public bool alreadyWayTime;
      public bool godTimes;
    }

    public ClanFightPlayerResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Nothing is cleared first. If Read is called on a used instance, fields absent from the
      // stream keep their earlier values and flags.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The loop ends only on the Stop marker. Fields may arrive in any order, and a repeated ID
        // overwrites the earlier value.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with a mismatched wire type is skipped by its declared type. The stream
            // stays aligned, and the property keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              PlayerName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Uid = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Field 5 must arrive as a single Byte. An I32 sent at ID 5 is skipped, not narrowed.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              PlayerType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Group = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinnerKillNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AlreadyWayTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GodTimes = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by their type, so extra fields from a wider schema do not
            // stop decoding.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPlayerResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused. Each block rewrites Name, Type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PlayerName != null && __isset.playerName) {
        field.Name = "playerName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PlayerName);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_ranking_id) {
        field.Name = "clan_ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_ranking_id);
        oprot.WriteFieldEnd();
      }
      // Example: a record where only Uid = 42 was set writes field 3 alone. A reader then has Uid
      // 42 with its flag raised, and the other eight fields at their defaults with flags false.
      if (__isset.uid) {
        field.Name = "uid";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Uid);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerType) {
        field.Name = "playerType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        // PlayerType is written with WriteByte under type Byte, matching the check in Read, so it
        // round-trips. Writing it under another type would make this Read skip it.
        oprot.WriteByte(PlayerType);
        oprot.WriteFieldEnd();
      }
      if (__isset.group) {
        field.Name = "group";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Group);
        oprot.WriteFieldEnd();
      }
      if (__isset.winnerKillNum) {
        field.Name = "winnerKillNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinnerKillNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.alreadyWayTime) {
        field.Name = "alreadyWayTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AlreadyWayTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.godTimes) {
        field.Name = "godTimes";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GodTimes);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the reader's loop for this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPlayerResponse(");
      __sb.Append("PlayerName: ");
      // A null PlayerName appends nothing, which gives "PlayerName: ,Clan_ranking_id: ..." in the
      // output.
      __sb.Append(PlayerName);
      __sb.Append(",Clan_ranking_id: ");
      // Flags are ignored here, so an unset number prints 0 and cannot be told apart from a set 0.
      __sb.Append(Clan_ranking_id);
      __sb.Append(",Uid: ");
      __sb.Append(Uid);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",PlayerType: ");
      __sb.Append(PlayerType);
      __sb.Append(",Group: ");
      __sb.Append(Group);
      __sb.Append(",WinnerKillNum: ");
      __sb.Append(WinnerKillNum);
      __sb.Append(",AlreadyWayTime: ");
      __sb.Append(AlreadyWayTime);
      __sb.Append(",GodTimes: ");
      __sb.Append(GodTimes);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
