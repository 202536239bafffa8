/*
 * Holds seven typed values (two bools, three ints, a short and a byte) and maps them to Thrift
 * fields 1 to 7. Each setter raises the matching __isset flag. Write emits only flagged fields, in
 * ID order, each with its declared wire type. Read loops over incoming fields until Stop and
 * accepts a field only when both its ID and its wire type match. Anything else is skipped, so a
 * mismatched type never overwrites a value.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVE_FightCreateRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// All backing fields are value types with defaults false, 0 and 0. Only the __isset flags show
    /// whether a value was actually sent or assigned.
    /// </summary>
    private bool _clan_limit;
    private bool _gang_limit;
    private int _id;
    private int _instance_id;
    /// <summary>
    /// Carried on the wire as I16, so only values from -32768 to 32767 can be held.
    /// </summary>
    private short _lvl_limit;
    /// <summary>
    /// Carried on the wire with the Byte type. Write and Read use WriteByte and ReadByte for it.
    /// </summary>
    private byte _type;
    private int _user_id;

    public bool Clan_limit
    {
      get
      {
        return _clan_limit;
      }
      set
      {
        // Setting false still raises the flag, so Write sends an explicit false rather than
        // leaving the field out.
        __isset.clan_limit = true;
        this._clan_limit = value;
      }
    }

    public bool Gang_limit
    {
      get
      {
        return _gang_limit;
      }
      set
      {
        __isset.gang_limit = true;
        this._gang_limit = value;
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

    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      set
      {
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }

    public short Lvl_limit
    {
      get
      {
        return _lvl_limit;
      }
      set
      {
        __isset.lvl_limit = true;
        this._lvl_limit = value;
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

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }


    /// <summary>
    /// Public struct field. Callers can clear a flag directly to drop a field from the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clan_limit;
      public bool gang_limit;
      public bool id;
      public bool instance_id;
      public bool lvl_limit;
      public bool type;
      public bool user_id;
    }

    public GVE_FightCreateRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. The Stop type ends the struct and leaves the loop.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The type check guards against a peer using a different type for ID 1. Such a field
            // goes to Skip instead of being misread.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Clan_limit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Gang_limit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Only an I16 header is accepted here. An I32 sent under ID 5 would be skipped, and
            // Lvl_limit would keep its earlier value.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Lvl_limit = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Assigning through Type raises its flag, so a read-then-write round trip sends field
            // 6 again.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, including nested structs or lists, because Skip is
            // given the field's type.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVE_FightCreateRequest");
      oprot.WriteStructBegin(struc);
      // This single TField is refilled for each field. Its Name, Type and ID are all set before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value-type fields need no null test. The flag alone decides whether the field is emitted.
      if (__isset.clan_limit) {
        field.Name = "clan_limit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Clan_limit);
        oprot.WriteFieldEnd();
      }
      if (__isset.gang_limit) {
        field.Name = "gang_limit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Gang_limit);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      // The declared type must match the value written. Here I16 pairs with WriteI16.
      if (__isset.lvl_limit) {
        field.Name = "lvl_limit";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Lvl_limit);
        oprot.WriteFieldEnd();
      }
      // Field 6 is declared as Byte and written with WriteByte to match how Read expects it.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // User_id is written last because fields are emitted in ascending ID order, 1 through 7.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Stop closes the field list. The reader's loop relies on it to end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Every property is printed whether or not its flag is set, so unset fields show false or 0.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVE_FightCreateRequest(");
      __sb.Append("Clan_limit: ");
      __sb.Append(Clan_limit);
      __sb.Append(",Gang_limit: ");
      __sb.Append(Gang_limit);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(",Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Lvl_limit: ");
      __sb.Append(Lvl_limit);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
