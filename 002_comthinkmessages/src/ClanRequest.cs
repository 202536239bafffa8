/*
 * Carries a clan request made of a byte request kind, a clan id, two strings, two integer amounts
 * and a byte kind, and converts it to and from a Thrift protocol stream. Setters record presence
 * in __isset. Write emits fields 1 to 7 in ID order for present values only, leaving out null
 * strings. Read decodes each field by ID and type through the same setters. Nothing here checks
 * which fields a given request kind needs, so callers must set the ones the receiver expects.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// On the wire a value is identified by the numeric ID used in Read and Write, not by these
    /// names. Changing an ID here therefore has to be matched on the other side.
    /// </summary>
    private byte _reqType;
    private int _clan_id;
    private string _user_name;
    private string _notice;
    /// <summary>
    /// Amounts are 32-bit signed ints, so values outside that range cannot be carried. Negative
    /// values are sent as they are, with no check here.
    /// </summary>
    private int _donate_money;
    private int _donate_gold;
    private byte _donate_type;

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        __isset.reqType = true;
        this._reqType = value;
      }
    }

    public int Clan_id
    {
      get
      {
        return _clan_id;
      }
      set
      {
        __isset.clan_id = true;
        this._clan_id = value;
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
        // As with every setter, assigning the current value again still marks the field as
        // present.
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public string Notice
    {
      get
      {
        return _notice;
      }
      set
      {
        __isset.notice = true;
        this._notice = value;
      }
    }

    public int Donate_money
    {
      get
      {
        return _donate_money;
      }
      set
      {
        __isset.donate_money = true;
        this._donate_money = value;
      }
    }

    public int Donate_gold
    {
      get
      {
        return _donate_gold;
      }
      set
      {
        __isset.donate_gold = true;
        this._donate_gold = value;
      }
    }

    public byte Donate_type
    {
      get
      {
        return _donate_type;
      }
      set
      {
        __isset.donate_type = true;
        this._donate_type = value;
      }
    }


    /// <summary>
    /// These are public presence flags, one per property. Write reads them and only the setters set
    /// them, so a caller can clear one to leave a value out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool reqType;
      public bool clan_id;
      public bool user_name;
      public bool notice;
      public bool donate_money;
      public bool donate_gold;
      public bool donate_type;
    }

    public ClanRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // The loop runs until the stop marker and assigns only the fields that arrive. Anything
      // absent keeps whatever this object already held.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Both byte fields, 1 and 7, are accepted only when typed Byte; any other type under
            // those IDs is skipped.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_id = iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Notice = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Donate_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Donate_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Donate_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 7 are skipped whole, so a stream carrying fields this class does not
          // know still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      if (__isset.clan_id) {
        field.Name = "clan_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_id);
        oprot.WriteFieldEnd();
      }
      // Strings need both the flag and a non-null value. For example, User_name = null followed by
      // Write sends nothing for field 3.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (Notice != null && __isset.notice) {
        field.Name = "notice";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Notice);
        oprot.WriteFieldEnd();
      }
      // Int amounts have no null check, so a marked Donate_money = 0 is sent as 0.
      if (__isset.donate_money) {
        field.Name = "donate_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Donate_money);
        oprot.WriteFieldEnd();
      }
      if (__isset.donate_gold) {
        field.Name = "donate_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Donate_gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.donate_type) {
        field.Name = "donate_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Donate_type);
        oprot.WriteFieldEnd();
      }
      // The stop marker is always written and ends the receiver's Read loop, even when no field
      // was written before it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Every property is printed whether set or not; null strings add nothing after their label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanRequest(");
      __sb.Append("ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",Notice: ");
      __sb.Append(Notice);
      __sb.Append(",Donate_money: ");
      __sb.Append(Donate_money);
      __sb.Append(",Donate_gold: ");
      __sb.Append(Donate_gold);
      __sb.Append(",Donate_type: ");
      __sb.Append(Donate_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
