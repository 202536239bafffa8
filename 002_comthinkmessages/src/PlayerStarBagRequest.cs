/*
 * Holds a request message of ten optional fields and turns it to and from the Thrift wire format.
 * Each property setter stores its value and raises the matching flag in __isset. Write emits only
 * the flagged fields, in ascending field-ID order from 1 to 10, and then a stop marker. Read
 * consumes fields in whatever order they arrive until that stop marker. Read assigns through the
 * same setters, so an instance that is read and then written re-emits exactly the fields it
 * received.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerStarBagRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing values only; whether each one is sent is decided separately by the matching flag in
    /// __isset, never by the value itself.
    /// </summary>
    private byte _type;
    private int _instance_id;
    private int _star_id;
    private int _general_id;
    private int _synthetize_num;
    private int _protection;
    private int _wish;
    private bool _isBuyProtection;
    private bool _isBuyWish;
    private int _automatic_num;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Every assignment raises the flag, even one that stores the default, so setting
        // Protection = 0 still makes Write emit field 6 with value 0.
        __isset.type = true;
        this._type = value;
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

    public int Star_id
    {
      get
      {
        return _star_id;
      }
      set
      {
        __isset.star_id = true;
        this._star_id = value;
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

    public int Synthetize_num
    {
      get
      {
        return _synthetize_num;
      }
      set
      {
        __isset.synthetize_num = true;
        this._synthetize_num = value;
      }
    }

    public int Protection
    {
      get
      {
        return _protection;
      }
      set
      {
        __isset.protection = true;
        this._protection = value;
      }
    }

    public int Wish
    {
      get
      {
        return _wish;
      }
      set
      {
        __isset.wish = true;
        this._wish = value;
      }
    }

    public bool IsBuyProtection
    {
      get
      {
        return _isBuyProtection;
      }
      set
      {
        __isset.isBuyProtection = true;
        this._isBuyProtection = value;
      }
    }

    public bool IsBuyWish
    {
      get
      {
        return _isBuyWish;
      }
      set
      {
        __isset.isBuyWish = true;
        this._isBuyWish = value;
      }
    }

    public int Automatic_num
    {
      get
      {
        return _automatic_num;
      }
      set
      {
        __isset.automatic_num = true;
        this._automatic_num = value;
      }
    }


    /// <summary>
    /// Public mutable flags that Write checks one by one; clearing a flag directly drops that field
    /// from the output while keeping the stored value readable through its property.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool instance_id;
      public bool star_id;
      public bool general_id;
      public bool synthetize_num;
      public bool protection;
      public bool wish;
      public bool isBuyProtection;
      public bool isBuyWish;
      public bool automatic_num;
    }

    /// <summary>
    /// All flags start false, so writing a freshly constructed instance produces an empty struct
    /// holding only the stop marker.
    /// </summary>
    public PlayerStarBagRequest() {
    }

    /// <summary>
    /// Expects the protocol positioned at the start of a struct, and leaves it just past that
    /// struct's end.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // The loop ends only on a Stop field, so input without one keeps reading until the protocol
      // itself fails; if an ID repeats, the later value overwrites the earlier one.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The wire type must match as well as the ID; a field 1 that arrives with any other
            // type is skipped, and its flag keeps its previous state.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              // Assigning through the property rather than the field raises __isset.type, which
              // keeps a read-then-write round trip faithful.
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Star_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Synthetize_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Protection = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Wish = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsBuyProtection = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsBuyWish = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Automatic_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so input carrying extra fields still decodes the ten
          // known ones.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, whether kept or skipped, is closed here before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields that were never set are left out entirely rather than written as zero or false, so a
    /// reader cannot tell them apart from fields missing on the wire.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerStarBagRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused; each block below overwrites its Name, Type and ID before
      // WriteFieldBegin, so none of them may omit one of those assignments.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        // Must stay Byte to match the check in Read, or the receiver will skip field 1.
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.star_id) {
        field.Name = "star_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.synthetize_num) {
        field.Name = "synthetize_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Synthetize_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.protection) {
        field.Name = "protection";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Protection);
        oprot.WriteFieldEnd();
      }
      if (__isset.wish) {
        field.Name = "wish";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Wish);
        oprot.WriteFieldEnd();
      }
      if (__isset.isBuyProtection) {
        field.Name = "isBuyProtection";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsBuyProtection);
        oprot.WriteFieldEnd();
      }
      if (__isset.isBuyWish) {
        field.Name = "isBuyWish";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsBuyWish);
        oprot.WriteFieldEnd();
      }
      if (__isset.automatic_num) {
        field.Name = "automatic_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Automatic_num);
        oprot.WriteFieldEnd();
      }
      // This marker is what ends the field loop in Read; without it the reader would run on into
      // whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all ten values whatever the flags say, so an unset field shows as 0 or False, looking
    /// the same as a field that was sent with that value.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerStarBagRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Star_id: ");
      __sb.Append(Star_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Synthetize_num: ");
      __sb.Append(Synthetize_num);
      __sb.Append(",Protection: ");
      __sb.Append(Protection);
      __sb.Append(",Wish: ");
      __sb.Append(Wish);
      __sb.Append(",IsBuyProtection: ");
      __sb.Append(IsBuyProtection);
      __sb.Append(",IsBuyWish: ");
      __sb.Append(IsBuyWish);
      __sb.Append(",Automatic_num: ");
      __sb.Append(Automatic_num);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
