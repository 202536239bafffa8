/*
 * Describes a clan with seven scalar values and a list of ClanOfficerResponse items, and converts
 * it to and from a Thrift protocol stream. Property setters mark presence in __isset. Write emits
 * only marked fields, in ID order 1 to 8, while Read walks incoming fields until the stop marker
 * and assigns through the setters. The officer list is field 8, a list of structs whose elements
 * are decoded and encoded by calling each ClanOfficerResponse's own Read and Write in sequence.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanResponse : Thrift.Protocol.TBase
  {
    private int _clan_id;
    private string _clan_name;
    private int _treasury_money;
    private int _worship_num;
    private string _notice;
    private int _icon;
    private int _rule_days;
    /// <summary>
    /// This holds the list reference passed to the setter or built by Read; it stays null until one
    /// of them assigns it.
    /// </summary>
    private System.Collections.Generic.List<ClanOfficerResponse> _officerList;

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

    public string Clan_name
    {
      get
      {
        return _clan_name;
      }
      set
      {
        __isset.clan_name = true;
        this._clan_name = value;
      }
    }

    public int Treasury_money
    {
      get
      {
        return _treasury_money;
      }
      set
      {
        __isset.treasury_money = true;
        this._treasury_money = value;
      }
    }

    public int Worship_num
    {
      get
      {
        return _worship_num;
      }
      set
      {
        __isset.worship_num = true;
        this._worship_num = value;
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

    public int Rule_days
    {
      get
      {
        return _rule_days;
      }
      set
      {
        __isset.rule_days = true;
        this._rule_days = value;
      }
    }

    public System.Collections.Generic.List<ClanOfficerResponse> OfficerList
    {
      get
      {
        return _officerList;
      }
      set
      {
        // The stored reference is the caller's list itself, so later edits to that list change
        // what Write sends.
        __isset.officerList = true;
        this._officerList = value;
      }
    }


    /// <summary>
    /// These are public presence flags. Only the setters set them and nothing here clears them, so
    /// they record whether a value was ever assigned, not whether it is non-default.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clan_id;
      public bool clan_name;
      public bool treasury_money;
      public bool worship_num;
      public bool notice;
      public bool icon;
      public bool rule_days;
      public bool officerList;
    }

    public ClanResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order; the loop ends only at the stop marker, and properties
      // absent from the stream keep their prior values.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Each case checks the wire type as well as the ID. A mismatch is skipped instead of
        // misread, which keeps later fields aligned.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Clan_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Treasury_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Worship_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Notice = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Rule_days = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // Field 8 is decoded only when it arrives as a list; any other type under ID 8 is
            // skipped and OfficerList keeps its old value.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so entries from a previous read are
                // dropped. A header with count 0 yields an empty, non-null list that is marked as
                // set.
                OfficerList = new System.Collections.Generic.List<ClanOfficerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The header's count decides how many elements are read. Each element's Read stops
                // at its own stop marker, leaving the stream positioned at the next element.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanOfficerResponse _elem3;
                  _elem3 = new ClanOfficerResponse();
                  _elem3.Read(iprot);
                  OfficerList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This runs for every field, skipped or decoded, keeping begin and end calls paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; its Name, Type and ID are overwritten before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.clan_id) {
        field.Name = "clan_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_id);
        oprot.WriteFieldEnd();
      }
      if (Clan_name != null && __isset.clan_name) {
        field.Name = "clan_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Clan_name);
        oprot.WriteFieldEnd();
      }
      // Int fields need only their flag, so a marked Treasury_money = 0 is written as 0 while an
      // unmarked one is omitted.
      if (__isset.treasury_money) {
        field.Name = "treasury_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Treasury_money);
        oprot.WriteFieldEnd();
      }
      if (__isset.worship_num) {
        field.Name = "worship_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Worship_num);
        oprot.WriteFieldEnd();
      }
      if (Notice != null && __isset.notice) {
        field.Name = "notice";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Notice);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.rule_days) {
        field.Name = "rule_days";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Rule_days);
        oprot.WriteFieldEnd();
      }
      // A null list is never written, even when marked, and an empty list is written as a header
      // with count 0.
      if (OfficerList != null && __isset.officerList) {
        field.Name = "officerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header fixes the element type as Struct and the count at this moment. Exactly that
          // many elements must follow, so the list must not be modified during Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, OfficerList.Count));
          foreach (ClanOfficerResponse _iter4 in OfficerList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker always closes the struct, even when nothing else was written, and is what
      // ends the receiver's Read loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanResponse(");
      __sb.Append("Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",Clan_name: ");
      __sb.Append(Clan_name);
      __sb.Append(",Treasury_money: ");
      __sb.Append(Treasury_money);
      __sb.Append(",Worship_num: ");
      __sb.Append(Worship_num);
      __sb.Append(",Notice: ");
      __sb.Append(Notice);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Rule_days: ");
      __sb.Append(Rule_days);
      __sb.Append(",OfficerList: ");
      // A List appends as its type name, so officer details do not appear in this string.
      __sb.Append(OfficerList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
