/*
 * Holds three optional numbers, a byte request kind plus two 32-bit ids, and converts them to and
 * from Thrift field IDs 1 to 3. Setters flag each field in __isset, and Write sends only the
 * flagged ones before a stop marker. Read assigns through the setters, so the flags show what was
 * received.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerBelleRequest : Thrift.Protocol.TBase
  {
    private byte _reqType;
    private int _item_id;
    private int _eventId;

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        // Assigning any value, including 0, marks the field for sending.
        __isset.reqType = true;
        this._reqType = value;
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

    public int EventId
    {
      get
      {
        return _eventId;
      }
      set
      {
        __isset.eventId = true;
        this._eventId = value;
      }
    }


    /// <summary>
    /// The flags are independent public booleans. A default-constructed message has all of them
    /// false, so Write then emits only the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool reqType;
      public bool item_id;
      public bool eventId;
    }

    public PlayerBelleRequest() {
    }

    /// <summary>
    /// Loops until a Stop field. IDs 1 to 3 are read only if their wire type matches and anything
    /// else is skipped, so missing fields keep their prior values.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Item_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // If field 3 arrives as a type other than I32 it is skipped, and EventId stays unflagged
          // just as if it were absent.
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              EventId = iprot.ReadI32();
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
    /// Example: setting ReqType = 1 and EventId = 7 but not Item_id writes field 1 as a byte and
    /// field 3 as an i32. The reader's Item_id stays 0 with its flag false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerBelleRequest");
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
      if (__isset.item_id) {
        field.Name = "item_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Item_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.eventId) {
        field.Name = "eventId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EventId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all three values whatever their flags, so defaults and explicit zeros look the same.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerBelleRequest(");
      __sb.Append("ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",Item_id: ");
      __sb.Append(Item_id);
      __sb.Append(",EventId: ");
      __sb.Append(EventId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
