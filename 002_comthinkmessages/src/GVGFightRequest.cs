/*
 * Holds five values (two ints, two bytes and one more int) and maps them to Thrift fields 1 to 5.
 * Every setter raises an __isset flag, and Write emits only the flagged fields, in ascending ID
 * order. Read reads field headers until Stop, stores each field whose ID and wire type match
 * through its property, and skips the rest. Flags raised by Read mean a decoded instance writes
 * back exactly the fields it received.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVGFightRequest : Thrift.Protocol.TBase
  {
    private int _cell_x;
    private int _cell_y;
    /// <summary>
    /// Sent with the Byte wire type, using WriteByte and ReadByte.
    /// </summary>
    private byte _reqType;
    private int _skill_id;
    /// <summary>
    /// Also a Byte on the wire, as field 5.
    /// </summary>
    private byte _soldierType;

    public int Cell_x
    {
      get
      {
        return _cell_x;
      }
      set
      {
        __isset.cell_x = true;
        this._cell_x = value;
      }
    }

    public int Cell_y
    {
      get
      {
        return _cell_y;
      }
      set
      {
        __isset.cell_y = true;
        this._cell_y = value;
      }
    }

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

    public int Skill_id
    {
      get
      {
        return _skill_id;
      }
      set
      {
        __isset.skill_id = true;
        this._skill_id = value;
      }
    }

    public byte SoldierType
    {
      get
      {
        return _soldierType;
      }
      set
      {
        __isset.soldierType = true;
        this._soldierType = value;
      }
    }


    /// <summary>
    /// A public struct field, so individual flags can be changed in place. Read never clears them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool cell_x;
      public bool cell_y;
      public bool reqType;
      public bool skill_id;
      public bool soldierType;
    }

    public GVGFightRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop reads one field header at a time and exits only on the Stop type.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Matching is by numeric ID. The order in which fields arrive does not matter.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cell_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cell_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A Byte header is required for ID 3. A wider integer sent under this ID would be
            // skipped and ReqType left unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              SoldierType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are consumed by type so the following fields remain readable.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVGFightRequest");
      oprot.WriteStructBegin(struc);
      // Shared across all field blocks. Each block sets all three of Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // No null check is possible for int fields. An unassigned Cell_x is omitted, while an
      // assigned 0 is written.
      if (__isset.cell_x) {
        field.Name = "cell_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cell_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell_y) {
        field.Name = "cell_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cell_y);
        oprot.WriteFieldEnd();
      }
      // The declared Byte type must match WriteByte below, or the reader would skip the value.
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_id) {
        field.Name = "skill_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_id);
        oprot.WriteFieldEnd();
      }
      // SoldierType, ID 5, is the last optional field written.
      if (__isset.soldierType) {
        field.Name = "soldierType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(SoldierType);
        oprot.WriteFieldEnd();
      }
      // Stop must come after every field so the receiver's Read loop can end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five properties regardless of their flags, so unset values appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVGFightRequest(");
      __sb.Append("Cell_x: ");
      __sb.Append(Cell_x);
      __sb.Append(",Cell_y: ");
      __sb.Append(Cell_y);
      __sb.Append(",ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",Skill_id: ");
      __sb.Append(Skill_id);
      __sb.Append(",SoldierType: ");
      __sb.Append(SoldierType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
