/*
 * Carries one dungeon request as eight optional value-type fields, numbered 1 to 8, and converts
 * it to and from a Thrift protocol stream. Setting a property raises its flag in __isset. Write
 * then emits only the flagged fields, in ID order, followed by the stop marker. Read walks the
 * incoming fields until Stop, accepts each known ID only with its expected type, skips everything
 * else, and assigns through the setters so the flags reflect what arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// All eight fields are value types, so none of them can be null. Whether a field is written
    /// depends only on its flag.
    /// </summary>
    private int _award_id;
    private int _borrow_general_id;
    private int _dungeonId;
    private int _dungeonMapID;
    private int _event_award;
    private int _general_id;
    private bool _ischecked;
    /// <summary>
    /// A single byte carried as Thrift Byte under field ID 8. No range of values is enforced here.
    /// </summary>
    private byte _type;

    public int Award_id
    {
      get
      {
        return _award_id;
      }
      set
      {
        // The flag is raised on every assignment, including an assignment of 0. That makes 0 an
        // explicit value that Write will send.
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    public int Borrow_general_id
    {
      get
      {
        return _borrow_general_id;
      }
      set
      {
        __isset.borrow_general_id = true;
        this._borrow_general_id = value;
      }
    }

    public int DungeonId
    {
      get
      {
        return _dungeonId;
      }
      set
      {
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    public int DungeonMapID
    {
      get
      {
        return _dungeonMapID;
      }
      set
      {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
      }
    }

    public int Event_award
    {
      get
      {
        return _event_award;
      }
      set
      {
        __isset.event_award = true;
        this._event_award = value;
      }
    }

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public bool Ischecked
    {
      get
      {
        return _ischecked;
      }
      set
      {
        __isset.ischecked = true;
        this._ischecked = value;
      }
    }

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }


    /// <summary>
    /// Flags start false and are raised only by the setters. To leave a field out after setting it,
    /// the caller has to clear the flag here directly.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool award_id;
      public bool borrow_general_id;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool event_award;
      public bool general_id;
      public bool ischecked;
      public bool type;
    }

    /// <summary>
    /// No flags are set after construction, so a request written without any assignments contains
    /// only the stop marker.
    /// </summary>
    public DungeonRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // A field-by-field loop that ends at the Stop header. It relies on the sender closing the
      // struct with WriteFieldStop.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // IDs 1 to 8 must stay in step with the IDs in Write. Type mismatches under a known ID are
        // skipped, not converted.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Borrow_general_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Event_award = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // ischecked is accepted only as Thrift Bool. An integer sent under ID 7 is skipped,
            // and the property stays unset.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Ischecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // type is accepted only as Thrift Byte. A wider integer under ID 8 is skipped, so the
            // property stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and discarded so that the fields after them still decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonRequest");
      oprot.WriteStructBegin(struc);
      // The same TField object is rewritten for each field before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: if only DungeonId = 5 and Type = 2 were assigned, the output is field 3 (I32 5),
      // field 8 (Byte 2), then the stop marker.
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.borrow_general_id) {
        field.Name = "borrow_general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Borrow_general_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (__isset.event_award) {
        field.Name = "event_award";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Event_award);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // A flagged false is written, and an unflagged true is omitted; only the flag matters.
      if (__isset.ischecked) {
        field.Name = "ischecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Ischecked);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // Required so that a Read on the other side leaves its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all eight current values without regard to the flags, so unset fields print as 0 or
    /// False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonRequest(");
      __sb.Append("Award_id: ");
      __sb.Append(Award_id);
      __sb.Append(",Borrow_general_id: ");
      __sb.Append(Borrow_general_id);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",Event_award: ");
      __sb.Append(Event_award);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Ischecked: ");
      __sb.Append(Ischecked);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
