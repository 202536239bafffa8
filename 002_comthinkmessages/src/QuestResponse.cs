/*
 * Describes one quest in full as a Thrift struct with seventeen optional fields: its text, its
 * state, a reward item and a set of int amounts. Each setter flags its field in __isset. Write
 * sends only the flagged fields, in ID order 1 to 17, and Read decodes by ID through the same
 * setters, so the flags mirror what arrived. Field 10 nests an ItemDetailResponse, whose encoding
 * Read and Write hand off to that type's own Read and Write. ToString renders every field, flagged
 * or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The four string fields and the nested struct start as null, and the rest as 0. Only __isset
    /// tells an unsent value from a sent zero.
    /// </summary>
    private int _questID;
    private byte _questType;
    private byte _questState;
    private string _questName;
    private string _questDesc;
    private string _questTarget;
    private string _questTargetProgressDesc;
    private byte _questTrait;
    private int _itemID;
    /// <summary>
    /// This field holds a reference: the setter stores the given instance, so later changes made to
    /// that instance are what Write sends.
    /// </summary>
    private ItemDetailResponse _itemDetailResponse;
    private int _exp;
    private int _exploit;
    private int _general_exp;
    private int _gold;
    private int _money;
    private int _prestige;
    private int _token;

    public int QuestID
    {
      get
      {
        return _questID;
      }
      set
      {
        // Each setter turns its flag on for any assignment, so a zero or negative value set
        // deliberately still goes over the wire.
        __isset.questID = true;
        this._questID = value;
      }
    }

    public byte QuestType
    {
      get
      {
        return _questType;
      }
      set
      {
        __isset.questType = true;
        this._questType = value;
      }
    }

    public byte QuestState
    {
      get
      {
        return _questState;
      }
      set
      {
        __isset.questState = true;
        this._questState = value;
      }
    }

    public string QuestName
    {
      get
      {
        return _questName;
      }
      set
      {
        __isset.questName = true;
        this._questName = value;
      }
    }

    public string QuestDesc
    {
      get
      {
        return _questDesc;
      }
      set
      {
        __isset.questDesc = true;
        this._questDesc = value;
      }
    }

    public string QuestTarget
    {
      get
      {
        return _questTarget;
      }
      set
      {
        __isset.questTarget = true;
        this._questTarget = value;
      }
    }

    public string QuestTargetProgressDesc
    {
      get
      {
        return _questTargetProgressDesc;
      }
      set
      {
        __isset.questTargetProgressDesc = true;
        this._questTargetProgressDesc = value;
      }
    }

    public byte QuestTrait
    {
      get
      {
        return _questTrait;
      }
      set
      {
        __isset.questTrait = true;
        this._questTrait = value;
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

    public ItemDetailResponse ItemDetailResponse
    {
      get
      {
        return _itemDetailResponse;
      }
      set
      {
        __isset.itemDetailResponse = true;
        // Assigning null still marks this field set. Write tests for null as well as the flag, so
        // a null item is left out.
        this._itemDetailResponse = value;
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

    public int General_exp
    {
      get
      {
        return _general_exp;
      }
      set
      {
        __isset.general_exp = true;
        this._general_exp = value;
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


    /// <summary>
    /// This is a public struct field, so flags can be cleared in place, e.g. resp.__isset.gold =
    /// false, to drop Gold from the next Write without changing Gold itself.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool questID;
      public bool questType;
      public bool questState;
      public bool questName;
      public bool questDesc;
      public bool questTarget;
      public bool questTargetProgressDesc;
      public bool questTrait;
      public bool itemID;
      public bool itemDetailResponse;
      public bool exp;
      public bool exploit;
      public bool general_exp;
      public bool gold;
      public bool money;
      public bool prestige;
      public bool token;
    }

    public QuestResponse() {
    }

    /// <summary>
    /// Read neither clears old values nor checks that any field arrived. A struct holding only a
    /// stop marker leaves the instance exactly as it was, and a field repeated in the stream keeps
    /// its last value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order, because the switch dispatches on ID alone.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Each case accepts only its declared wire type. For instance, QuestID sent as a Byte
            // is skipped, and QuestID keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestState = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTarget = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTargetProgressDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestTrait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // The nested struct is read into a fresh instance, which replaces any earlier one
            // rather than merging into it. The property shares the type's name, and C# resolves
            // new ItemDetailResponse() to the type.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ItemDetailResponse = new ItemDetailResponse();
              ItemDetailResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Token = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 17, and any others not listed, are skipped whole, so a peer that sends more
          // fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: a new instance with QuestID = 3, QuestName = "A" and Gold = 100 writes field 1 (I32
    /// 3), field 4 (String "A"), field 14 (I32 100) and the stop marker. Unset fields are absent
    /// from the output, not written as zero.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and each block overwrites its Name, Type and ID.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.questID) {
        field.Name = "questID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestID);
        oprot.WriteFieldEnd();
      }
      if (__isset.questType) {
        field.Name = "questType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestType);
        oprot.WriteFieldEnd();
      }
      if (__isset.questState) {
        field.Name = "questState";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestState);
        oprot.WriteFieldEnd();
      }
      // String fields need both a flag and a non-null value, so QuestName = null is treated as
      // absent on the wire even though its flag is on.
      if (QuestName != null && __isset.questName) {
        field.Name = "questName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestName);
        oprot.WriteFieldEnd();
      }
      if (QuestDesc != null && __isset.questDesc) {
        field.Name = "questDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestDesc);
        oprot.WriteFieldEnd();
      }
      if (QuestTarget != null && __isset.questTarget) {
        field.Name = "questTarget";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTarget);
        oprot.WriteFieldEnd();
      }
      if (QuestTargetProgressDesc != null && __isset.questTargetProgressDesc) {
        field.Name = "questTargetProgressDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTargetProgressDesc);
        oprot.WriteFieldEnd();
      }
      if (__isset.questTrait) {
        field.Name = "questTrait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestTrait);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemID) {
        field.Name = "itemID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemID);
        oprot.WriteFieldEnd();
      }
      // The nested struct is bracketed by WriteFieldBegin and WriteFieldEnd, and its own Write
      // emits its fields and its own stop marker in between.
      if (ItemDetailResponse != null && __isset.itemDetailResponse) {
        field.Name = "itemDetailResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        ItemDetailResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The int amounts from ID 11 to 17 all follow one pattern: a flagged field is sent, whatever
      // its value.
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_exp) {
        field.Name = "general_exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.token) {
        field.Name = "token";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Token);
        oprot.WriteFieldEnd();
      }
      // Without this stop marker, the reader's loop on the other side would run past the end of
      // this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Ignores __isset: unsent ints print as 0, and null strings print as empty text. Only the
    /// nested struct gets an explicit &lt;null&gt; marker.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestResponse(");
      __sb.Append("QuestID: ");
      __sb.Append(QuestID);
      __sb.Append(",QuestType: ");
      __sb.Append(QuestType);
      __sb.Append(",QuestState: ");
      __sb.Append(QuestState);
      __sb.Append(",QuestName: ");
      __sb.Append(QuestName);
      __sb.Append(",QuestDesc: ");
      __sb.Append(QuestDesc);
      __sb.Append(",QuestTarget: ");
      __sb.Append(QuestTarget);
      __sb.Append(",QuestTargetProgressDesc: ");
      __sb.Append(QuestTargetProgressDesc);
      __sb.Append(",QuestTrait: ");
      __sb.Append(QuestTrait);
      __sb.Append(",ItemID: ");
      __sb.Append(ItemID);
      __sb.Append(",ItemDetailResponse: ");
      // The nested text comes from ItemDetailResponse's own ToString.
      __sb.Append(ItemDetailResponse== null ? "<null>" : ItemDetailResponse.ToString());
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",General_exp: ");
      __sb.Append(General_exp);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Token: ");
      __sb.Append(Token);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
