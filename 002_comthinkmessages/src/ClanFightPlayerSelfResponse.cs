/*
 * Holds a record made of one nested ClanFightSeatResponse, three strings, one short and nine ints,
 * and converts it to and from a Thrift struct with field IDs 1 to 14. Setters raise per-field
 * flags in __isset. Write emits a field only when its flag is raised, and for the seat record and
 * the strings only when the value is also non-null, always in ascending ID order. Read walks the
 * incoming fields until the Stop marker and sets each known one through its setter. It hands field
 * 1 to ClanFightSeatResponse.Read on the same protocol. ToString prints every field whatever its
 * flag.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPlayerSelfResponse : Thrift.Protocol.TBase
  {
    private ClanFightSeatResponse _clanFightSeatResponse;
    private int _bodyMaterialNum;
    private string _player_inspire;
    private string _dead_inspire;
    private int _winnerKillNum;
    private int _max_hp;
    private int _hp;
    /// <summary>
    /// This is the only 16-bit field. It travels as I16, so values are limited to -32768..32767,
    /// and any other wire type at ID 8 is skipped.
    /// </summary>
    private short _reviveCountdown;
    private int _clan_ranking_id;
    private string _killer_name;
    private int _killer_hp;
    private int _killer_max_hp;
    private int _killer_icon;
    private int _group;

    public ClanFightSeatResponse ClanFightSeatResponse
    {
      get
      {
        return _clanFightSeatResponse;
      }
      set
      {
        // The flag is raised even for null, but Write also checks for null, so a null seat record
        // is omitted from field 1.
        __isset.clanFightSeatResponse = true;
        this._clanFightSeatResponse = value;
      }
    }

    public int BodyMaterialNum
    {
      get
      {
        return _bodyMaterialNum;
      }
      set
      {
        __isset.bodyMaterialNum = true;
        this._bodyMaterialNum = value;
      }
    }

    public string Player_inspire
    {
      get
      {
        return _player_inspire;
      }
      set
      {
        // The three strings follow the same pattern: null raises the flag but is still left out of
        // Write, while any non-null string, empty ones included, is sent.
        __isset.player_inspire = true;
        this._player_inspire = value;
      }
    }

    public string Dead_inspire
    {
      get
      {
        return _dead_inspire;
      }
      set
      {
        __isset.dead_inspire = true;
        this._dead_inspire = value;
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

    public int Max_hp
    {
      get
      {
        return _max_hp;
      }
      set
      {
        __isset.max_hp = true;
        this._max_hp = value;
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
        // No setter checks a value or ties it to another. Hp above Max_hp, or negative counts, are
        // stored and sent unchanged.
        __isset.hp = true;
        this._hp = value;
      }
    }

    public short ReviveCountdown
    {
      get
      {
        return _reviveCountdown;
      }
      set
      {
        // The property takes a short, so a caller holding an int must cast it explicitly. The
        // setter itself does no range check.
        __isset.reviveCountdown = true;
        this._reviveCountdown = value;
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
        __isset.clan_ranking_id = true;
        this._clan_ranking_id = value;
      }
    }

    public string Killer_name
    {
      get
      {
        return _killer_name;
      }
      set
      {
        __isset.killer_name = true;
        this._killer_name = value;
      }
    }

    public int Killer_hp
    {
      get
      {
        return _killer_hp;
      }
      set
      {
        __isset.killer_hp = true;
        this._killer_hp = value;
      }
    }

    public int Killer_max_hp
    {
      get
      {
        return _killer_max_hp;
      }
      set
      {
        __isset.killer_max_hp = true;
        this._killer_max_hp = value;
      }
    }

    public int Killer_icon
    {
      get
      {
        return _killer_icon;
      }
      set
      {
        __isset.killer_icon = true;
        this._killer_icon = value;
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


    /// <summary>
    /// The struct is public, so a caller can clear a flag to drop a field from Write while keeping
    /// its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clanFightSeatResponse;
      public bool bodyMaterialNum;
      public bool player_inspire;
      public bool dead_inspire;
      public bool winnerKillNum;
      public bool max_hp;
      public bool hp;
      public bool reviveCountdown;
      public bool clan_ranking_id;
      public bool killer_name;
      public bool killer_hp;
      public bool killer_max_hp;
      public bool killer_icon;
      public bool group;
    }

    /// <summary>
    /// Nothing is set here. Properties start at their type defaults and all flags are false, so
    /// writing a new instance yields only the Stop marker.
    /// </summary>
    public ClanFightPlayerSelfResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // No state is cleared before reading. Reusing an instance keeps earlier values and flags for
      // fields missing from this stream.
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. The loop ends only at Stop, and a repeated ID
        // overwrites the earlier value.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Field 1 gets a new seat record, which reads its own nested fields up to its own
            // Stop. After that, this loop continues with the next field.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanFightSeatResponse = new ClanFightSeatResponse();
              ClanFightSeatResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Every case checks the wire type first. A mismatch is skipped by its declared type so
            // the stream stays aligned, and the property keeps its old value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              BodyMaterialNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Player_inspire = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Dead_inspire = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinnerKillNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // Example: a sender writing ID 8 as I32 with value 5 fails this check. The value is
            // skipped, ReviveCountdown stays 0 and its flag stays false.
            if (field.Type == Thrift.Protocol.TType.I16) {
              ReviveCountdown = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              Killer_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Killer_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Killer_max_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Killer_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Group = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 15 from a wider schema, are skipped by type so decoding carries
          // on.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      // Read never checks this name; it matches fields by ID only.
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPlayerSelfResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every block. Each block rewrites Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Field 1 is written by the seat record's own Write, nested between this struct's field
      // markers.
      if (ClanFightSeatResponse != null && __isset.clanFightSeatResponse) {
        // Field names are handed to the protocol, but Read here dispatches on ID alone. Renaming a
        // field does not affect this reader, while changing an ID does.
        field.Name = "clanFightSeatResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        ClanFightSeatResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Numeric fields need only their flag, so an explicitly set 0 is sent and a never-set field
      // is not.
      if (__isset.bodyMaterialNum) {
        field.Name = "bodyMaterialNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BodyMaterialNum);
        oprot.WriteFieldEnd();
      }
      if (Player_inspire != null && __isset.player_inspire) {
        field.Name = "player_inspire";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Player_inspire);
        oprot.WriteFieldEnd();
      }
      if (Dead_inspire != null && __isset.dead_inspire) {
        field.Name = "dead_inspire";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Dead_inspire);
        oprot.WriteFieldEnd();
      }
      if (__isset.winnerKillNum) {
        field.Name = "winnerKillNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinnerKillNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_hp) {
        field.Name = "max_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_hp);
        oprot.WriteFieldEnd();
      }
      // Hp and Max_hp are independent fields 7 and 6, so a reader may receive either one without
      // the other.
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      // WriteI16 pairs with the I16 check in Read. Changing one without the other would make this
      // Read skip field 8.
      if (__isset.reviveCountdown) {
        field.Name = "reviveCountdown";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(ReviveCountdown);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_ranking_id) {
        field.Name = "clan_ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_ranking_id);
        oprot.WriteFieldEnd();
      }
      // Example: after setting only Killer_name = null and Killer_hp = 30, the output holds field
      // 11 alone, because field 10 fails the null test.
      if (Killer_name != null && __isset.killer_name) {
        field.Name = "killer_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Killer_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.killer_hp) {
        field.Name = "killer_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Killer_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.killer_max_hp) {
        field.Name = "killer_max_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Killer_max_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.killer_icon) {
        field.Name = "killer_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Killer_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.group) {
        field.Name = "group";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Group);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's loop. Without it, Read would not stop at the end
      // of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPlayerSelfResponse(");
      __sb.Append("ClanFightSeatResponse: ");
      // A null seat record prints "<null>", while a null string below appends nothing at all.
      __sb.Append(ClanFightSeatResponse== null ? "<null>" : ClanFightSeatResponse.ToString());
      __sb.Append(",BodyMaterialNum: ");
      // Flags are ignored here, so unset numbers print as 0 and cannot be told apart from a set 0.
      __sb.Append(BodyMaterialNum);
      __sb.Append(",Player_inspire: ");
      __sb.Append(Player_inspire);
      __sb.Append(",Dead_inspire: ");
      __sb.Append(Dead_inspire);
      __sb.Append(",WinnerKillNum: ");
      __sb.Append(WinnerKillNum);
      __sb.Append(",Max_hp: ");
      __sb.Append(Max_hp);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",ReviveCountdown: ");
      __sb.Append(ReviveCountdown);
      __sb.Append(",Clan_ranking_id: ");
      __sb.Append(Clan_ranking_id);
      __sb.Append(",Killer_name: ");
      __sb.Append(Killer_name);
      __sb.Append(",Killer_hp: ");
      __sb.Append(Killer_hp);
      __sb.Append(",Killer_max_hp: ");
      __sb.Append(Killer_max_hp);
      __sb.Append(",Killer_icon: ");
      __sb.Append(Killer_icon);
      __sb.Append(",Group: ");
      __sb.Append(Group);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
