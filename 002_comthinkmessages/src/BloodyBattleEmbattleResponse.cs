/*
 * Holds nine values as one Thrift struct: eight integers, a name string, a byte and a dead flag.
 * The struct can be read from or written to any TProtocol. Every property setter also raises a
 * matching flag in __isset. Write emits only flagged fields, so a value that was never assigned is
 * left out of the output. Read assigns through the same setters, so after a read the flags show
 * exactly which fields arrived. BloodyBattleResponse reads and writes instances of this type one
 * by one as elements of its player list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BloodyBattleEmbattleResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields are reached only through the properties, which keeps each value and its
    /// __isset flag in step.
    /// </summary>
    private int _hp;
    private int _icon;
    private int _objectID;
    private int _maxHp;
    private string _general_name;
    private int _instanceId;
    /// <summary>
    /// In C# this is an unsigned byte, so only 0 to 255 can be held here.
    /// </summary>
    private byte _site_id;
    private int _trait;
    private bool _dead;

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        // The flag is raised even when the value equals the default, so assigning Hp = 0 still
        // makes Write emit field 1 with the value 0.
        __isset.hp = true;
        this._hp = value;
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

    public int ObjectID
    {
      get
      {
        return _objectID;
      }
      set
      {
        __isset.objectID = true;
        this._objectID = value;
      }
    }

    public int MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    public string General_name
    {
      get
      {
        return _general_name;
      }
      set
      {
        __isset.general_name = true;
        this._general_name = value;
      }
    }

    public int InstanceId
    {
      get
      {
        return _instanceId;
      }
      set
      {
        __isset.instanceId = true;
        this._instanceId = value;
      }
    }

    public byte Site_id
    {
      get
      {
        return _site_id;
      }
      set
      {
        __isset.site_id = true;
        this._site_id = value;
      }
    }

    public int Trait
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

    public bool Dead
    {
      get
      {
        return _dead;
      }
      set
      {
        __isset.dead = true;
        this._dead = value;
      }
    }


    /// <summary>
    /// This is a public mutable struct with one flag per field. A caller can clear a flag to drop
    /// that field from Write without changing the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool hp;
      public bool icon;
      public bool objectID;
      public bool maxHp;
      public bool general_name;
      public bool instanceId;
      public bool site_id;
      public bool trait;
      public bool dead;
    }

    /// <summary>
    /// No flags are set here, so a fresh instance writes an empty struct that holds only the stop
    /// marker.
    /// </summary>
    public BloodyBattleEmbattleResponse() {
    }

    /// <summary>
    /// Reads field headers until the Stop marker and dispatches on field ID. A known ID is accepted
    /// only with its expected wire type, and anything else is skipped, so unexpected fields do not
    /// break parsing. Nothing is reset first: a field that is absent from the input keeps its
    /// earlier value and flag. Reusing one instance for several reads can therefore mix data from
    /// different messages.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker closes the struct. Without this break the loop would go on reading bytes
        // that belong to whatever follows.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              // A known ID with the wrong wire type is consumed and discarded, so the property and
              // its flag stay untouched.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // This is the only string field. A string on the wire may be empty, and an empty
            // string still sets the flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              General_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Site_id = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Trait = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Dead = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their declared type, which keeps the stream aligned on the
          // next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, including a skipped one, is closed before the next header is read, so the
        // protocol's field nesting stays balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ID order 1 to 9, each one only if its flag is set, then writes the stop
    /// marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleEmbattleResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. This works because each WriteFieldBegin consumes the
      // current Name, Type and ID before the next block overwrites them.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.objectID) {
        field.Name = "objectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ObjectID);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      // Unlike the value-type fields, the string needs both a set flag and a non-null value.
      // Assigning General_name = null raises the flag, but the field is still not written.
      if (General_name != null && __isset.general_name) {
        field.Name = "general_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.site_id) {
        field.Name = "site_id";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Site_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Trait);
        oprot.WriteFieldEnd();
      }
      if (__isset.dead) {
        field.Name = "dead";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Dead);
        oprot.WriteFieldEnd();
      }
      // Without the stop marker, the reader's loop in Read would never see TType.Stop for this
      // struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so unassigned fields show their defaults.
    /// A null General_name appends nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BloodyBattleEmbattleResponse(");
      __sb.Append("Hp: ");
      __sb.Append(Hp);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",ObjectID: ");
      __sb.Append(ObjectID);
      __sb.Append(",MaxHp: ");
      __sb.Append(MaxHp);
      __sb.Append(",General_name: ");
      __sb.Append(General_name);
      __sb.Append(",InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",Site_id: ");
      __sb.Append(Site_id);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(",Dead: ");
      __sb.Append(Dead);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
