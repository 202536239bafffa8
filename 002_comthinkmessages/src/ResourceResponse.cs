/*
 * Holds one resource entry of five optional fields and moves it to and from a Thrift protocol
 * stream. Each property setter records presence in __isset. Write emits only the fields marked
 * present, in ascending ID order, and closes with a field stop; Resource must also be non-null to
 * be written. Read walks the fields until that stop and assigns through the same setters, so
 * presence survives a round trip. RollDiceResponse reads and writes lists of these entries by
 * calling this Read and Write per element.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ResourceResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// A fresh instance holds 0 or null in each of these, and ToString prints them even when the
    /// matching presence flag is false.
    /// </summary>
    private byte _type;
    private string _resource;
    private int _num;
    private int _icon;
    private byte _trait;

    /// <summary>
    /// 
    /// <seealso cref="ResourceType"/>
    /// </summary>
    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Assigning any value, including the default 0, marks the field present so Write will emit
        // it.
        __isset.type = true;
        this._type = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="ResourceType"/>
    /// </summary>
    public string Resource
    {
      get
      {
        return _resource;
      }
      set
      {
        // Setting null still marks the flag, but Write also checks for null, so a null Resource is
        // left off the wire.
        __isset.resource = true;
        this._resource = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int Num
    {
      get
      {
        return _num;
      }
      set
      {
        __isset.num = true;
        this._num = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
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
    
    /// <summary>
    /// 标志：衰竭：0，消耗完不消失：1
    /// <seealso cref="byte"/>
    /// </summary>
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
    /// Presence flags, all false on a new instance; the field is public, so clearing a flag drops
    /// that value from the next Write without changing the value itself.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool resource;
      public bool num;
      public bool icon;
      public bool trait;
    }
    
    public ResourceResponse() {
    }
    
    /// <summary>
    /// Fields absent from the stream keep whatever value and flag they already had, so reading into
    /// a used instance can mix old and new data.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker written by Write ends the loop; every field before it is handled by the
        // switch.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose ID matches but whose wire type differs is skipped, leaving its
            // property and flag untouched; e.g. field 1 sent as I32 leaves Type at its prior
            // value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Resource = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Num = iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so a sender with extra fields can still
          // be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped ones, to keep the protocol's field framing
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResourceResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block overwrites Name, Type and ID before
      // WriteFieldBegin, so nothing carries over between blocks.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with only Num = 5 assigned, just field 3 (I32, 5) and the stop are written;
      // reading that back sets Num to 5 and only __isset.num, leaving the others 0 or null and
      // unflagged.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Resource);
        oprot.WriteFieldEnd();
      }
      if (__isset.num) {
        field.Name = "num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Num);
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
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      // Ends the field list so Read's loop stops on the Stop type.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Prints all five properties regardless of presence flags; bytes print as numbers and a null
    /// Resource adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResourceResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Resource: ");
      __sb.Append(Resource);
      __sb.Append(",Num: ");
      __sb.Append(Num);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
