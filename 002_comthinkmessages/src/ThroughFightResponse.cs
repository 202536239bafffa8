/*
 * Bundles a nested ThroughDungeonGeneralResponse with four integer amounts and an item name, and
 * serializes them over a Thrift protocol. The nested record is field 1, of type Struct. Read
 * builds a fresh instance and hands the same protocol to that instance's Read. Write calls the
 * nested Write between this struct's field begin and end, so both sides must agree on the nested
 * layout. Setters set __isset, and Write emits a field only when its flag is set and, for
 * references, its value is non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ThroughFightResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// This holds a reference, not a copy, so changes made to the assigned object after setting it
    /// appear in the next Write.
    /// </summary>
    private ThroughDungeonGeneralResponse _throughDungeonGeneralResponse;
    private int _exploit;
    private int _money;
    private int _fragment;
    private int _itemID;
    private string _itemName;

    public ThroughDungeonGeneralResponse ThroughDungeonGeneralResponse
    {
      get
      {
        return _throughDungeonGeneralResponse;
      }
      set
      {
        // Only the outer flag is set here. Which of the nested record's own fields get written
        // depends on that record's own __isset flags.
        __isset.throughDungeonGeneralResponse = true;
        this._throughDungeonGeneralResponse = value;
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

    public int Fragment
    {
      get
      {
        return _fragment;
      }
      set
      {
        __isset.fragment = true;
        this._fragment = value;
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool throughDungeonGeneralResponse;
      public bool exploit;
      public bool money;
      public bool fragment;
      public bool itemID;
      public bool itemName;
    }

    public ThroughFightResponse() {
    }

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
            // A new instance is created for every occurrence of id 1, so a repeated field replaces
            // the earlier object instead of merging into it.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ThroughDungeonGeneralResponse = new ThroughDungeonGeneralResponse();
              // The nested Read consumes everything up to its own Stop marker and ReadStructEnd.
              // That leaves the stream at this field's end, ready for ReadFieldEnd below.
              ThroughDungeonGeneralResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fragment = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any id outside 1 to 6 is skipped. Skip also steps over nested structs and lists, so
          // unknown complex fields do not throw off the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ThroughFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Assigning null to ThroughDungeonGeneralResponse sets the flag but fails the null check, so
      // field 1 is left out rather than written empty.
      if (ThroughDungeonGeneralResponse != null && __isset.throughDungeonGeneralResponse) {
        field.Name = "throughDungeonGeneralResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The nested Write emits its own struct begin, its fields and its Stop marker inside this
        // field's frame.
        ThroughDungeonGeneralResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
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
      if (__isset.fragment) {
        field.Name = "fragment";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fragment);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemID) {
        field.Name = "itemID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemID);
        oprot.WriteFieldEnd();
      }
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ThroughFightResponse(");
      __sb.Append("ThroughDungeonGeneralResponse: ");
      // The nested record is checked for null before ToString is called, so it prints <null>
      // instead of throwing. ItemName needs no check, since Append ignores a null string.
      __sb.Append(ThroughDungeonGeneralResponse== null ? "<null>" : ThroughDungeonGeneralResponse.ToString());
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Fragment: ");
      __sb.Append(Fragment);
      __sb.Append(",ItemID: ");
      __sb.Append(ItemID);
      __sb.Append(",ItemName: ");
      __sb.Append(ItemName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
