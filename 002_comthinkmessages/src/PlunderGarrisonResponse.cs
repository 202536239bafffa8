/*
 * Carries five integer fields (MapId, User_id, General_soul, Coerce_general_soul and Consume_gold)
 * and converts them to and from the Thrift wire format. Setters mark presence in __isset. Read
 * fills the fields through those setters by matching the field ID and the I32 wire type. Write
 * emits only flagged fields, in ID order 1 to 5, before a Stop marker. Because every field is an
 * int, an unset field reads as 0, and only __isset distinguishes it from a 0 that was actually
 * sent.
 */
namespace com.think.messages
{
  /// <summary>
  /// 劫夺玩家驻守武将返回
  /// </summary>
  [System.Serializable]
  public class PlunderGarrisonResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields start at 0 and are written out only when the matching __isset flag is
    /// true.
    /// </summary>
    private int _mapId;
    private int _user_id;
    private int _general_soul;
    private int _coerce_general_soul;
    private int _consume_gold;

    /// <summary>
    /// All flags are false on a new instance, so Write on an untouched object emits only the Stop
    /// marker.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool mapId;
      public bool user_id;
      public bool general_soul;
      public bool coerce_general_soul;
      public bool consume_gold;
    }

    /// <summary>
    /// 地图ID
    /// </summary>
    public int MapId
    {
      get
      {
        return _mapId;
      }
      // Assigning any value, including 0, marks the field present so that Write will send it.
      set
      {
        __isset.mapId = true;
        this._mapId = value;
      }
    }

    /// <summary>
    /// 玩家user_id
    /// </summary>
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
    /// 劫夺武将Id
    /// </summary>
    public int General_soul
    {
      get
      {
        return _general_soul;
      }
      set
      {
        __isset.general_soul = true;
        this._general_soul = value;
      }
    }

    /// <summary>
    /// This is field 4 on the wire; it is read and written as I32 like the others.
    /// </summary>
    public int Coerce_general_soul
    {
      get
      {
        return _coerce_general_soul;
      }
      set
      {
        __isset.coerce_general_soul = true;
        this._coerce_general_soul = value;
      }
    }

    /// <summary>
    /// 实际消耗元宝
    /// </summary>
    public int Consume_gold
    {
      get
      {
        return _consume_gold;
      }
      set
      {
        __isset.consume_gold = true;
        this._consume_gold = value;
      }
    }


    public Isset __isset;


    /// <summary>
    /// Loops until the Stop marker. Fields missing from the input keep the values and flags they
    /// already had.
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
          // Every known ID expects I32. For example, a field 1 sent as a string is skipped, which
          // leaves MapId unset on a new instance.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapId = iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Coerce_general_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so input carrying extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header first, then each flagged field in ascending ID order.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlunderGarrisonResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only the flag is checked. For a new instance with just MapId set to 7, the output is field
      // 1 holding 7, followed by Stop.
      if (__isset.mapId) {
        field.Name = "mapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapId);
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
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      if (__isset.coerce_general_soul) {
        field.Name = "coerce_general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Coerce_general_soul);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_gold) {
        field.Name = "consume_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_gold);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct and is what lets the reading loop exit.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values regardless of __isset, so unset fields appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlunderGarrisonResponse(");
      __sb.Append("MapId: ");
      __sb.Append(MapId);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",General_soul: ");
      __sb.Append(General_soul);
      __sb.Append(",Coerce_general_soul: ");
      __sb.Append(Coerce_general_soul);
      __sb.Append(",Consume_gold: ");
      __sb.Append(Consume_gold);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
