/*
 * Holds one award record of thirteen optional fields and moves it across a Thrift protocol: two
 * bytes, ten ints and one string. QianDaoResponse reads and writes it as the value type of its
 * award map. Each property setter raises the matching flag in __isset, Write sends a field only
 * when that flag is set, and Read assigns through the same setters. As a result, a decoded record
 * writes back the same set of fields it was read with. Field IDs 1 to 13 follow the declaration
 * order, and Read and Write must agree on the ID, wire type and name of each.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QianDaoAwardResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// These backing fields start at zero or null. Only the property setters raise the flags, so
    /// assigning a backing field directly inside the class would leave that value out of Write.
    /// </summary>
    private byte _type;
    private byte _state;
    private int _money;
    private int _token;
    private int _prestige;
    private int _adam_war;
    private int _exploit;
    private int _gold;
    private int _vip_rate;
    private int _vip_gold_rate;
    private int _item_id;
    private int _item_num;
    private string _itemName;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Every setter follows this pattern: raise the flag, then store the value. There is no
        // range check, so any byte or int is accepted and later written unchanged.
        __isset.type = true;
        this._type = value;
      }
    }

    public byte State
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

    public int Money
    {
      get
      {
        return _money;
      }
      set
      {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Token
    {
      get
      {
        return _token;
      }
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    public int Prestige
    {
      get
      {
        return _prestige;
      }
      set
      {
        __isset.prestige = true;
        this._prestige = value;
      }
    }

    public int Adam_war
    {
      get
      {
        return _adam_war;
      }
      set
      {
        __isset.adam_war = true;
        this._adam_war = value;
      }
    }

    public int Exploit
    {
      get
      {
        return _exploit;
      }
      set
      {
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }

    public int Vip_rate
    {
      get
      {
        return _vip_rate;
      }
      set
      {
        __isset.vip_rate = true;
        this._vip_rate = value;
      }
    }

    public int Vip_gold_rate
    {
      get
      {
        return _vip_gold_rate;
      }
      set
      {
        __isset.vip_gold_rate = true;
        this._vip_gold_rate = value;
      }
    }

    public int Item_id
    {
      get
      {
        return _item_id;
      }
      set
      {
        __isset.item_id = true;
        this._item_id = value;
      }
    }

    public int Item_num
    {
      get
      {
        return _item_num;
      }
      set
      {
        __isset.item_num = true;
        this._item_num = value;
      }
    }

    public string ItemName
    {
      get
      {
        return _itemName;
      }
      set
      {
        // Setting ItemName to null still raises the flag. Write also checks for null and leaves
        // field 13 out in that case.
        __isset.itemName = true;
        this._itemName = value;
      }
    }


    /// <summary>
    /// The flags are public and mutable, so a caller can read one to tell an absent field from one
    /// sent as zero. A caller can also clear one to keep a field out of Write without changing its
    /// value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool state;
      public bool money;
      public bool token;
      public bool prestige;
      public bool adam_war;
      public bool exploit;
      public bool gold;
      public bool vip_rate;
      public bool vip_gold_rate;
      public bool item_id;
      public bool item_num;
      public bool itemName;
    }

    public QianDaoAwardResponse() {
    }

    /// <summary>
    /// Reads field headers until the stop marker. Each known ID is accepted only with its expected
    /// wire type; otherwise its payload is skipped. Unknown IDs are skipped too, so a stream
    /// carrying extra fields still decodes into the thirteen known ones.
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
            // For example, a field 1 that arrives as I32 instead of Byte is skipped. Type keeps
            // its previous value and its flag is unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              State = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Fields 3 to 12 share this shape, each accepted only as I32. A byte-typed value under
            // one of these IDs is skipped, not widened.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Token = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Adam_war = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Vip_rate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Vip_gold_rate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Item_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Item_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            // Field 13 is the only string field. A field 13 of any other type is skipped like the
            // rest.
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Must run after each field, handled or skipped, before the next ReadFieldBegin. This
        // keeps the protocol's position in step with the field sequence.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QianDaoAwardResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field. Name, Type and ID are all overwritten before
      // each WriteFieldBegin, so nothing from the previous field carries over.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ID order, 1 to 13. For example, with only Money = 50 and Gold = 10
      // assigned, the output holds field 3 with 50 and field 8 with 10, followed by the stop
      // marker.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.token) {
        field.Name = "token";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Token);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.adam_war) {
        field.Name = "adam_war";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Adam_war);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.vip_rate) {
        field.Name = "vip_rate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Vip_rate);
        oprot.WriteFieldEnd();
      }
      if (__isset.vip_gold_rate) {
        field.Name = "vip_gold_rate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Vip_gold_rate);
        oprot.WriteFieldEnd();
      }
      if (__isset.item_id) {
        field.Name = "item_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Item_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.item_num) {
        field.Name = "item_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Item_num);
        oprot.WriteFieldEnd();
      }
      // An empty string passes this check and is written as a zero-length string. Only null or an
      // unassigned property is left out.
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct, and the reading side exits its loop on it. It must come
      // after the last field even when no field was written.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether set or not, and does not show the __isset flags. Unset numbers
    /// appear as 0, and an unset or null ItemName appends nothing, so "ItemName: " is followed
    /// directly by the closing parenthesis.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QianDaoAwardResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Token: ");
      __sb.Append(Token);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Adam_war: ");
      __sb.Append(Adam_war);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Vip_rate: ");
      __sb.Append(Vip_rate);
      __sb.Append(",Vip_gold_rate: ");
      __sb.Append(Vip_gold_rate);
      __sb.Append(",Item_id: ");
      __sb.Append(Item_id);
      __sb.Append(",Item_num: ");
      __sb.Append(Item_num);
      __sb.Append(",ItemName: ");
      __sb.Append(ItemName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
