/*
 * Carries one player record of eight optional fields, mostly 32-bit integers plus one byte, and
 * serializes it over a Thrift protocol. Property setters flag each field in __isset, and Read
 * assigns through the setters. Write sends only flagged fields and skips Name when it is null. The
 * numeric field IDs used in Read and Write must match each other and any peer.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlunderPlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Values alone do not decide what is sent. A zero Level that was assigned is written, while
    /// one that was never assigned is not.
    /// </summary>
    private int _user_id;
    private string _name;
    private int _level;
    private int _icon;
    private int _fighting_capacity;
    private byte _resource_type;
    private int _resource_num;
    private int _general_soul;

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

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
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

    public int Fighting_capacity
    {
      get
      {
        return _fighting_capacity;
      }
      set
      {
        __isset.fighting_capacity = true;
        this._fighting_capacity = value;
      }
    }

    /// <summary>
    /// Carried as a single Thrift byte rather than an I32, so both sides must agree on TType.Byte
    /// for field 6 or the reader skips it.
    /// </summary>
    public byte Resource_type
    {
      get
      {
        return _resource_type;
      }
      set
      {
        __isset.resource_type = true;
        this._resource_type = value;
      }
    }

    public int Resource_num
    {
      get
      {
        return _resource_num;
      }
      set
      {
        __isset.resource_num = true;
        this._resource_num = value;
      }
    }

    public int General_soul
    {
      get
      {
        return _general_soul;
      }
      set
      {
        __isset.general_soul = true;
        this._general_soul = value;
      }
    }


    /// <summary>
    /// Presence flags, all false after construction. Clearing one by hand removes that field from
    /// the next Write, while its value stays readable through the property.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool name;
      public bool level;
      public bool icon;
      public bool fighting_capacity;
      public bool resource_type;
      public bool resource_num;
      public bool general_soul;
    }

    public PlunderPlayerResponse() {
    }

    /// <summary>
    /// Loops over field headers until Stop and assigns only when both ID and wire type match; other
    /// fields are skipped by type so the stream stays aligned. Previously held values are not
    /// reset, so a reused instance keeps any fields the new message omits.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting_capacity = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // If field 6 arrives as I32 instead of Byte, it is skipped, and Resource_type keeps
            // its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Resource_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Resource_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_soul = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 8, and any other unknown IDs, are consumed and ignored.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every non-stop field, skipped ones included, to close the header that
        // ReadFieldBegin opened.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the struct header, then flagged fields in ID order, then the stop marker that ends the
    /// reader's loop. The same TField is reused because each WriteFieldBegin has already consumed
    /// it.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlunderPlayerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // A Name set to null stays flagged but is omitted from the output.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting_capacity) {
        field.Name = "fighting_capacity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting_capacity);
        oprot.WriteFieldEnd();
      }
      if (__isset.resource_type) {
        field.Name = "resource_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Resource_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.resource_num) {
        field.Name = "resource_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Resource_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_soul) {
        field.Name = "general_soul";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_soul);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all eight values regardless of flags: unset ints show as 0 and a null Name prints
    /// nothing. For example, it gives "PlunderPlayerResponse(User_id: 7,Name: ,Level: 0," and so
    /// on.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlunderPlayerResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Fighting_capacity: ");
      __sb.Append(Fighting_capacity);
      __sb.Append(",Resource_type: ");
      // The byte is appended as its decimal number.
      __sb.Append(Resource_type);
      __sb.Append(",Resource_num: ");
      __sb.Append(Resource_num);
      __sb.Append(",General_soul: ");
      __sb.Append(General_soul);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
