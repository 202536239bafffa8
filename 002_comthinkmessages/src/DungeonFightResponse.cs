/*
 * Holds the result of a dungeon fight as eleven optional fields and moves it to and from a Thrift
 * protocol stream. Each property setter records in __isset that its field now has a value. Read
 * assigns through those setters, so every field found on the wire is flagged, and Write emits only
 * flagged fields. The award list holds ResourceResponse elements that read and write themselves on
 * the same protocol, so the stream position passes through them. Field IDs 1 to 11 and their wire
 * types are the contract with whatever peer reads or writes this struct.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonFightResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields keep their type defaults (0 or null) until a setter or Read assigns them;
    /// only __isset tells a default apart from a value that was sent or set.
    /// </summary>
    private int _attackerLoss;
    private int _exp;
    private int _exploit;
    private string _fight_describe;
    private int _id;
    private int _itemID;
    private string _itemName;
    /// <summary>
    /// Stays null until assigned or until Read meets field 8 with list type; Read then replaces it
    /// with a new list rather than appending to the old one.
    /// </summary>
    private System.Collections.Generic.List<ResourceResponse> _listAward;
    private int _money;
    private int _result_type;
    private byte _trait;

    public int AttackerLoss
    {
      get
      {
        return _attackerLoss;
      }
      set
      {
        // Any assignment marks the field present, even 0: setting AttackerLoss = 0 makes Write
        // emit field 1 with value 0, while never setting it leaves field 1 out; every setter here
        // follows this pattern.
        __isset.attackerLoss = true;
        this._attackerLoss = value;
      }
    }

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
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

    public string Fight_describe
    {
      get
      {
        return _fight_describe;
      }
      set
      {
        __isset.fight_describe = true;
        this._fight_describe = value;
      }
    }

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public int ItemID
    {
      get
      {
        return _itemID;
      }
      set
      {
        __isset.itemID = true;
        this._itemID = value;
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
        __isset.itemName = true;
        this._itemName = value;
      }
    }

    public System.Collections.Generic.List<ResourceResponse> ListAward
    {
      get
      {
        return _listAward;
      }
      set
      {
        __isset.listAward = true;
        this._listAward = value;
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

    public int Result_type
    {
      get
      {
        return _result_type;
      }
      set
      {
        __isset.result_type = true;
        this._result_type = value;
      }
    }

    public byte Trait
    {
      get
      {
        return _trait;
      }
      set
      {
        __isset.trait = true;
        this._trait = value;
      }
    }


    /// <summary>
    /// Public mutable struct field, so callers can set a flag back to false to keep Write from
    /// emitting that field without touching its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attackerLoss;
      public bool exp;
      public bool exploit;
      public bool fight_describe;
      public bool id;
      public bool itemID;
      public bool itemName;
      public bool listAward;
      public bool money;
      public bool result_type;
      public bool trait;
    }

    /// <summary>
    /// A new instance has every flag false, so Write on it produces only the stop marker.
    /// </summary>
    public DungeonFightResponse() {
    }

    /// <summary>
    /// Reads one struct from iprot until the Stop field. Read only ever sets flags, never clears
    /// them, so a reused instance keeps earlier values for fields absent from the new stream.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop-typed field marks the end of the struct, so the loop leaves before dispatching on
        // an ID.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by numeric ID, not name, so arrival order does not matter and a field sent
        // twice ends with its last value.
        switch (field.ID)
        {
          case 1:
            // Each case checks the wire type before reading. A known ID with another type is
            // skipped whole, leaving the property and its flag unchanged; for example ID 1
            // arriving as a string is consumed by Skip and AttackerLoss keeps its old value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerLoss = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_describe = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The new list goes through the setter first, so the field is flagged even when
                // the incoming list has zero elements.
                ListAward = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Loops exactly the count from the list header; each element reads its own nested
                // struct, so afterwards the protocol sits at the list end.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ResourceResponse _elem3;
                  _elem3 = new ResourceResponse();
                  _elem3.Read(iprot);
                  ListAward.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Result_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and dropped, so extra fields from a peer do not break reading
          // the rest.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, skipped ones included, keeping field begin and end calls paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order, then the stop marker and struct end; one TField
    /// instance is reused, each block overwriting name, type and ID before WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.attackerLoss) {
        field.Name = "attackerLoss";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerLoss);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      // Strings and the list need both the flag and a non-null value; null passed to a setter
      // flags the field, yet it is left out here, so the reader sees it as unset.
      if (Fight_describe != null && __isset.fight_describe) {
        field.Name = "fight_describe";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_describe);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemID) {
        field.Name = "itemID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemID);
        oprot.WriteFieldEnd();
      }
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (ListAward != null && __isset.listAward) {
        field.Name = "listAward";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count, e.g. three awards give
          // (Struct, 3) followed by three nested structs, which is what Read's loop expects.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAward.Count));
          foreach (ResourceResponse _iter4 in ListAward)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.result_type) {
        field.Name = "result_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Result_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's while loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether flagged or not, so unset ints show as 0 and unset strings as
    /// nothing after their label; the award list is appended as one object, not element by element.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonFightResponse(");
      __sb.Append("AttackerLoss: ");
      __sb.Append(AttackerLoss);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Fight_describe: ");
      __sb.Append(Fight_describe);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(",ItemID: ");
      __sb.Append(ItemID);
      __sb.Append(",ItemName: ");
      __sb.Append(ItemName);
      __sb.Append(",ListAward: ");
      __sb.Append(ListAward);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Result_type: ");
      __sb.Append(Result_type);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
