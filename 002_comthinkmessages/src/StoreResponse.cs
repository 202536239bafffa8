/*
 * Describes one store entry and serialises it over a Thrift protocol. The entry holds an instance
 * ID, a quantity, a consume type, normal and sale consume values, three on/off switches, a limit
 * time and a nested ItemDetailResponse. Setters raise the __isset flags that Write consults, so
 * only assigned or received fields reach the output, in ID order 1 to 10 followed by Stop. Read
 * loops until Stop, matching on ID and wire type, and hands field 10 to ItemDetailResponse's own
 * Read. StoreListResponse reads and writes lists of these through the same two methods.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class StoreResponse : Thrift.Protocol.TBase
  {
    private int _instanceID;
    private int _nums;
    private int _consume_type;
    private int _consume;
    private int _sale_consume;
    private bool _sale;
    private bool _down;
    private bool _limit;
    private int _limit_time;
    /// <summary>
    /// Null until it is assigned or read from field 10. Its contents are read and written by
    /// ItemDetailResponse itself.
    /// </summary>
    private ItemDetailResponse _itemDetail;

    public int InstanceID
    {
      get
      {
        return _instanceID;
      }
      set
      {
        __isset.instanceID = true;
        this._instanceID = value;
      }
    }

    public int Nums
    {
      get
      {
        return _nums;
      }
      set
      {
        __isset.nums = true;
        this._nums = value;
      }
    }

    public int Consume_type
    {
      get
      {
        return _consume_type;
      }
      set
      {
        __isset.consume_type = true;
        this._consume_type = value;
      }
    }

    public int Consume
    {
      get
      {
        return _consume;
      }
      set
      {
        __isset.consume = true;
        this._consume = value;
      }
    }

    public int Sale_consume
    {
      get
      {
        return _sale_consume;
      }
      set
      {
        __isset.sale_consume = true;
        this._sale_consume = value;
      }
    }

    public bool Sale
    {
      get
      {
        return _sale;
      }
      set
      {
        __isset.sale = true;
        this._sale = value;
      }
    }

    public bool Down
    {
      get
      {
        return _down;
      }
      set
      {
        __isset.down = true;
        this._down = value;
      }
    }

    public bool Limit
    {
      get
      {
        return _limit;
      }
      set
      {
        __isset.limit = true;
        this._limit = value;
      }
    }

    public int Limit_time
    {
      get
      {
        return _limit_time;
      }
      set
      {
        __isset.limit_time = true;
        this._limit_time = value;
      }
    }

    public ItemDetailResponse ItemDetail
    {
      get
      {
        return _itemDetail;
      }
      set
      {
        __isset.itemDetail = true;
        this._itemDetail = value;
      }
    }


    /// <summary>
    /// For the bool fields, the flag is the only way to tell a false that was received from one
    /// never set, since both read as false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool instanceID;
      public bool nums;
      public bool consume_type;
      public bool consume;
      public bool sale_consume;
      public bool sale;
      public bool down;
      public bool limit;
      public bool limit_time;
      public bool itemDetail;
    }

    public StoreResponse() {
    }

    /// <summary>
    /// Reads from the struct header through the Stop marker and leaves the protocol just past this
    /// struct. StoreListResponse depends on this position when it reads several entries in a row.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // A Stop field ends this struct. Fields missing from the input keep their current values
        // and flags, because nothing is cleared beforehand.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Nums = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sale_consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Fields 6 to 8 must arrive as Bool. If a sender uses another type for them, the value
            // is skipped rather than converted.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Sale = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Down = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Limit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Limit_time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // A new ItemDetailResponse is created before reading, so a repeated field 10 replaces
            // the earlier object instead of merging into it. The nested Read consumes input up to
            // that struct's own Stop.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ItemDetail = new ItemDetailResponse();
              ItemDetail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Each block fills the shared TField with name, type and ID, then brackets the value with
    /// WriteFieldBegin and WriteFieldEnd. Example: with InstanceID = 12, Sale = false and
    /// everything else unset, the output is field 1 (I32 12), field 6 (Bool false) and Stop. The
    /// false is still sent because its flag is up.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StoreResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      if (__isset.nums) {
        field.Name = "nums";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nums);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_type) {
        field.Name = "consume_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume) {
        field.Name = "consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.sale_consume) {
        field.Name = "sale_consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sale_consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.sale) {
        field.Name = "sale";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Sale);
        oprot.WriteFieldEnd();
      }
      if (__isset.down) {
        field.Name = "down";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Down);
        oprot.WriteFieldEnd();
      }
      if (__isset.limit) {
        field.Name = "limit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Limit);
        oprot.WriteFieldEnd();
      }
      if (__isset.limit_time) {
        field.Name = "limit_time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Limit_time);
        oprot.WriteFieldEnd();
      }
      // A null ItemDetail is skipped even if flagged, since there is no object to call Write on.
      // When present, the nested Write emits its own struct header and Stop inside this field.
      if (ItemDetail != null && __isset.itemDetail) {
        field.Name = "itemDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        ItemDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("StoreResponse(");
      __sb.Append("InstanceID: ");
      __sb.Append(InstanceID);
      __sb.Append(",Nums: ");
      __sb.Append(Nums);
      __sb.Append(",Consume_type: ");
      __sb.Append(Consume_type);
      __sb.Append(",Consume: ");
      __sb.Append(Consume);
      __sb.Append(",Sale_consume: ");
      __sb.Append(Sale_consume);
      __sb.Append(",Sale: ");
      __sb.Append(Sale);
      __sb.Append(",Down: ");
      __sb.Append(Down);
      __sb.Append(",Limit: ");
      __sb.Append(Limit);
      __sb.Append(",Limit_time: ");
      __sb.Append(Limit_time);
      __sb.Append(",ItemDetail: ");
      // ItemDetail is the only property checked for null here, and it prints <null> in that case.
      // Every other value is printed as it stands, whether set or not.
      __sb.Append(ItemDetail== null ? "<null>" : ItemDetail.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
