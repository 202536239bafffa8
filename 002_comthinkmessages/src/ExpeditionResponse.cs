/*
 * Moves ten values, nine 32-bit integers and one string, to and from a Thrift protocol as one
 * struct with field IDs 1 to 10. Each property setter raises a matching flag in __isset. Write
 * checks only those flags, so a value is sent only after something assigned it, either caller code
 * or Read. Read and Write use the same ID and wire type for each field, and ToString prints every
 * value whatever its flag says.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExpeditionResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at 0 or null and, in the shown code, change only through the property
    /// setters, which keeps each one in step with its __isset flag.
    /// </summary>
    private int _consume;
    private int _consumeGold;
    private int _effect;
    private int _fight_surplus_time;
    private int _hp;
    private int _icon;
    private int _max_hp;
    private string _name;
    private int _player_hp;
    private int _resurrection_cd;

    public int Consume
    {
      get
      {
        return _consume;
      }
      set
      {
        // The flag is raised even when the value is unchanged, so assigning 0 explicitly is enough
        // to make Write emit field 1 with value 0.
        __isset.consume = true;
        this._consume = value;
      }
    }

    public int ConsumeGold
    {
      get
      {
        return _consumeGold;
      }
      set
      {
        __isset.consumeGold = true;
        this._consumeGold = value;
      }
    }

    public int Effect
    {
      get
      {
        return _effect;
      }
      set
      {
        __isset.effect = true;
        this._effect = value;
      }
    }

    public int Fight_surplus_time
    {
      get
      {
        return _fight_surplus_time;
      }
      set
      {
        __isset.fight_surplus_time = true;
        this._fight_surplus_time = value;
      }
    }

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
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

    public int Max_hp
    {
      get
      {
        return _max_hp;
      }
      set
      {
        __isset.max_hp = true;
        this._max_hp = value;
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

    public int Player_hp
    {
      get
      {
        return _player_hp;
      }
      set
      {
        __isset.player_hp = true;
        this._player_hp = value;
      }
    }

    public int Resurrection_cd
    {
      get
      {
        return _resurrection_cd;
      }
      set
      {
        __isset.resurrection_cd = true;
        this._resurrection_cd = value;
      }
    }


    /// <summary>
    /// Public and mutable: a caller can clear a flag here to keep Write from sending a value
    /// without touching the value itself. A new instance starts with every flag false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool consume;
      public bool consumeGold;
      public bool effect;
      public bool fight_surplus_time;
      public bool hp;
      public bool icon;
      public bool max_hp;
      public bool name;
      public bool player_hp;
      public bool resurrection_cd;
    }

    /// <summary>
    /// Leaves every value at its default and every flag false, so Write on a fresh instance emits a
    /// struct that holds only the stop marker.
    /// </summary>
    public ExpeditionResponse() {
    }

    /// <summary>
    /// Consumes one struct from iprot, reading field headers until the Stop marker. Values go
    /// through the setters, so each field read also raises its flag. Nothing is reset first: a
    /// field absent from the input keeps whatever value and flag the instance already had, which
    /// matters when one instance is reused for several messages.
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
        // Dispatch is on the numeric ID only and the header's name is not consulted. Any ID
        // outside 1 to 10 is skipped whole by TProtocolUtil.Skip, so a sender with extra fields
        // can still be read.
        switch (field.ID)
        {
          case 1:
            // The wire type must match as well: an ID 1 arriving as a string is skipped, and
            // Consume keeps its earlier value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ConsumeGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Effect = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_surplus_time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // ID 8 is the only string field; any other wire type under it leaves Name untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Player_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Resurrection_cd = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every non-stop field, whether it was read or skipped, to pair with its
        // ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits only flagged fields, in ascending ID order, then the stop marker that ends Read's
    /// loop. One TField is reused for all fields, so each block must set name, type and ID before
    /// WriteFieldBegin, or it would carry the previous field's header.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExpeditionResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: after Consume = 0 the flag is true and field 1 goes out holding 0. On a fresh
      // instance the flag is false and nothing is written, so the reader keeps its own 0 with its
      // flag still false.
      if (__isset.consume) {
        field.Name = "consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.consumeGold) {
        field.Name = "consumeGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConsumeGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.effect) {
        field.Name = "effect";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Effect);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_surplus_time) {
        field.Name = "fight_surplus_time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_surplus_time);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_hp) {
        field.Name = "max_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_hp);
        oprot.WriteFieldEnd();
      }
      // Field 8 is sent only when Name is both flagged and non-null. Assigning null still raises
      // the flag, but a reader then sees no field 8 at all, not an empty string.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.player_hp) {
        field.Name = "player_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Player_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.resurrection_cd) {
        field.Name = "resurrection_cd";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Resurrection_cd);
        oprot.WriteFieldEnd();
      }
      // Without this marker, Read on the other side would keep reading field headers past the end
      // of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all ten values regardless of flags, so an unset field and one set to 0 print the same.
    /// A null Name appends nothing, which gives "Name: ,Player_hp" in the text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExpeditionResponse(");
      __sb.Append("Consume: ");
      __sb.Append(Consume);
      __sb.Append(",ConsumeGold: ");
      __sb.Append(ConsumeGold);
      __sb.Append(",Effect: ");
      __sb.Append(Effect);
      __sb.Append(",Fight_surplus_time: ");
      __sb.Append(Fight_surplus_time);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Max_hp: ");
      __sb.Append(Max_hp);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Player_hp: ");
      __sb.Append(Player_hp);
      __sb.Append(",Resurrection_cd: ");
      __sb.Append(Resurrection_cd);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
