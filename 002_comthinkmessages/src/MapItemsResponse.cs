/*
 * Encodes one item entry as a Thrift struct of four optional fields: int image (1), int item ID
 * (2), name string (3) and byte trait (4). It is the element type that MapItemsListResponse reads
 * and writes inside its list, so each instance's Read must stop exactly at its own stop marker for
 * the next element to parse. The setters raise presence flags. Write sends the flagged fields in
 * ID order, and Name must also be non-null. Read skips unknown IDs and mismatched wire types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class MapItemsResponse : Thrift.Protocol.TBase
  {
    private int _image;
    private int _itemID;
    private string _name;
    /// <summary>
    /// Byte-wide and carried as a Thrift Byte, unlike the two I32 fields.
    /// </summary>
    private byte _trait;

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public int ItemID
    {
      get
      {
        return _itemID;
      }
      set
      {
        __isset.itemID = true;
        this._itemID = value;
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
    /// Only Name can be null. For the three value-type fields, these flags alone decide whether
    /// Write sends them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool image;
      public bool itemID;
      public bool name;
      public bool trait;
    }

    public MapItemsResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops until the Stop field. Inside a list, the surrounding reader depends on this loop
      // consuming exactly one struct's fields.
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
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Trait = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every handled or skipped field, so the protocol's field framing stays
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MapItemsResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemID) {
        field.Name = "itemID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemID);
        oprot.WriteFieldEnd();
      }
      // Name is sent only when it is both flagged and non-null. Assigning null after a value
      // leaves the flag set but drops the field from the output.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.trait) {
        field.Name = "trait";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Trait);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // A null Name adds nothing after its label, while numbers never assigned print as 0.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MapItemsResponse(");
      __sb.Append("Image: ");
      __sb.Append(Image);
      __sb.Append(",ItemID: ");
      __sb.Append(ItemID);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Trait: ");
      __sb.Append(Trait);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
