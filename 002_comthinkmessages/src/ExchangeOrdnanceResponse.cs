/*
 * Holds seven optional values (two strings, four 32-bit integers and a byte) and converts them to
 * and from a Thrift protocol stream under field IDs 1 through 7. Each property setter raises a
 * matching flag in __isset. Read fills the properties through those setters, and Write checks the
 * flags to decide which fields go on the wire. The IDs and wire types in Read and Write must stay
 * paired with the peer's definition, because a mismatch makes the reader skip the field. ToString
 * prints all values whether set or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExchangeOrdnanceResponse : Thrift.Protocol.TBase
  {
    private string _description;
    private int _exchange_lvl;
    private int _exchange_num;
    private int _exchange_type;
    private string _name;
    private int _ordnanceId;
    private byte _trait;

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }

    public int Exchange_lvl
    {
      get
      {
        return _exchange_lvl;
      }
      set
      {
        __isset.exchange_lvl = true;
        this._exchange_lvl = value;
      }
    }

    public int Exchange_num
    {
      get
      {
        return _exchange_num;
      }
      set
      {
        __isset.exchange_num = true;
        this._exchange_num = value;
      }
    }

    public int Exchange_type
    {
      get
      {
        return _exchange_type;
      }
      set
      {
        __isset.exchange_type = true;
        this._exchange_type = value;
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

    public int OrdnanceId
    {
      get
      {
        return _ordnanceId;
      }
      set
      {
        __isset.ordnanceId = true;
        this._ordnanceId = value;
      }
    }

    public byte Trait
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


    /// <summary>
    /// Presence flags, one per field. They start false in a new instance, are raised only by the
    /// property setters and are never cleared by this class.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool description;
      public bool exchange_lvl;
      public bool exchange_num;
      public bool exchange_type;
      public bool name;
      public bool ordnanceId;
      public bool trait;
    }

    public ExchangeOrdnanceResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header, and the Stop type ends the struct. Every other header,
        // known or not, must be followed by consuming its value and calling ReadFieldEnd so the
        // stream stays aligned.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exchange_lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exchange_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exchange_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OrdnanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Trait is taken only when it is sent as a Byte. If a peer sends it as I32, it is
            // skipped, and Trait keeps its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 7 are skipped, so a sender with extra fields can still be read;
          // those values are dropped.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExchangeOrdnanceResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field, so Name, Type and ID are all reassigned
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Strings need both a raised flag and a non-null value. The integers and the byte below need
      // only the flag, so an Exchange_lvl set to 0 is still written, as 0.
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchange_lvl) {
        field.Name = "exchange_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exchange_lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchange_num) {
        field.Name = "exchange_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exchange_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchange_type) {
        field.Name = "exchange_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exchange_type);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.ordnanceId) {
        field.Name = "ordnanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OrdnanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the field list; without it the reader's loop would run past this
      // struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExchangeOrdnanceResponse(");
      __sb.Append("Description: ");
      // Unset integers print as 0 and unset strings as nothing, so this text cannot tell an unset
      // value from a zero or empty one.
      __sb.Append(Description);
      __sb.Append(",Exchange_lvl: ");
      __sb.Append(Exchange_lvl);
      __sb.Append(",Exchange_num: ");
      __sb.Append(Exchange_num);
      __sb.Append(",Exchange_type: ");
      __sb.Append(Exchange_type);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",OrdnanceId: ");
      __sb.Append(OrdnanceId);
      __sb.Append(",Trait: ");
      // The byte is appended as its decimal number, so a Trait of 5 prints as "5".
      __sb.Append(Trait);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
