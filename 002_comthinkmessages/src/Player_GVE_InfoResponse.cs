/*
 * Carries an instance ID, a name, a list of PlayerInfoResponse entries, a short level value and
 * two boolean flags, and converts them to and from the Thrift wire format. Each property setter
 * marks its field in __isset. Read assigns through those setters as matching fields arrive. Write
 * emits only fields whose flag is set, in ID order 1 to 6, followed by a Stop marker. The getters
 * cannot tell an unsent field from a zero, false or null one, so callers must check __isset to
 * tell them apart.
 */
namespace com.think.messages
{
  /// <summary>
  /// 燎原讨伐
  /// </summary>
  [System.Serializable]
  public class Player_GVE_InfoResponse : Thrift.Protocol.TBase
  {
    private int _instance_id;
    private string _name;
    private System.Collections.Generic.List<PlayerInfoResponse> _playerInfo;
    private short _lvl_limit;
    private bool _clan_limit;
    private bool _gang_limit;

    /// <summary>
    /// There is one flag per field, and all are false on a new instance; both Read and Write depend
    /// on these flags.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool instance_id;
      public bool name;
      public bool playerInfo;
      public bool lvl_limit;
      public bool clan_limit;
      public bool gang_limit;
    }

    /// <summary>
    /// 副本ID
    /// </summary>
    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      // Every setter follows this pattern, so a field counts as present once assigned, even with
      // its default value.
      set
      {
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }

    /// <summary>
    /// 副本名称
    /// </summary>
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    /// <summary>
    /// 玩家列表
    /// </summary>
    public System.Collections.Generic.List<PlayerInfoResponse> PlayerInfo
    {
      get
      {
        return _playerInfo;
      }
      set
      {
        __isset.playerInfo = true;
        this._playerInfo = value;
      }
    }

    public short Lvl_limit
    {
      get
      {
        return _lvl_limit;
      }
      set
      {
        __isset.lvl_limit = true;
        this._lvl_limit = value;
      }
    }

    public bool Clan_limit
    {
      get
      {
        return _clan_limit;
      }
      set
      {
        __isset.clan_limit = true;
        this._clan_limit = value;
      }
    }

    /// <summary>
    /// 玩家是否有帮派
    /// </summary>
    public bool Gang_limit
    {
      get
      {
        return _gang_limit;
      }
      set
      {
        __isset.gang_limit = true;
        this._gang_limit = value;
      }
    }


    public Isset __isset;


    /// <summary>
    /// Each case checks both the field ID and the expected wire type. A match assigns through the
    /// property; a mismatch is skipped and the field keeps its earlier value and flag.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop)
        {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Assigning a fresh list marks playerInfo as set before any element is read, so a
                // list header with count 0 still yields a present, empty list.
                PlayerInfo = new System.Collections.Generic.List<PlayerInfoResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for(int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  PlayerInfoResponse _elem6;
                  _elem6 = new PlayerInfoResponse();
                  _elem6 = new PlayerInfoResponse();
                  _elem6.Read(iprot);
                  PlayerInfo.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 must arrive as I16; if it comes as I32, for example, it is skipped and
            // Lvl_limit stays unset on a new instance.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Lvl_limit = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Clan_limit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Gang_limit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, including any nested structs or lists, so a sender with
          // extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Player_GVE_InfoResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field, with its name, type and ID overwritten before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value-type fields need only the flag. For example, setting Instance_id to 0 still writes
      // field 1 with the value 0.
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      // Reference fields need both the flag and a non-null value; a Name set to null is left out.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (PlayerInfo != null && __isset.playerInfo) {
        field.Name = "playerInfo";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements and the element count, and then each element
          // writes itself.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerInfo.Count));
          foreach (PlayerInfoResponse _iter7 in PlayerInfo)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl_limit) {
        field.Name = "lvl_limit";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Lvl_limit);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_limit) {
        field.Name = "clan_limit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Clan_limit);
        oprot.WriteFieldEnd();
      }
      if (__isset.gang_limit) {
        field.Name = "gang_limit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Gang_limit);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the struct; the reading loop relies on it to end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Every field is printed whether set or not, so an unset Instance_id shows as 0 and an unset
    /// Name appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Player_GVE_InfoResponse(");
      __sb.Append("Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",PlayerInfo: ");
      // The list prints as its type name, not its elements.
      __sb.Append(PlayerInfo);
      __sb.Append(",Lvl_limit: ");
      __sb.Append(Lvl_limit);
      __sb.Append(",Clan_limit: ");
      __sb.Append(Clan_limit);
      __sb.Append(",Gang_limit: ");
      __sb.Append(Gang_limit);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
