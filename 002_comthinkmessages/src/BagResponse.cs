/*
 * Describes one bag slot and converts it to and from the Thrift wire format. The slot holds a
 * 16-bit index, a type, a nested ItemDetailResponse, an instance ID, a count, a general ID, a
 * container type and an item ID. Each setter raises its own __isset flag. Write emits every
 * flagged field in ID order 1 to 8, and writes the nested struct only when it is also non-null.
 * Read decodes by ID through the setters, passes field 3 to ItemDetailResponse.Read, and skips
 * unknown IDs and mismatched wire types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BagResponse : Thrift.Protocol.TBase
  {
    private short _index;
    private int _type;
    private ItemDetailResponse _itemDetail;
    private int _instanceID;
    private int _nums;
    private int _generalID;
    private int _containerType;
    private int _itemId;

    /// <summary>
    /// Stored as a short and sent as I16, so the index ranges from -32768 to 32767. A larger slot
    /// number cannot be represented here.
    /// </summary>
    public short Index
    {
      get
      {
        return _index;
      }
      set
      {
        __isset.index = true;
        this._index = value;
      }
    }

    public int Type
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

    public ItemDetailResponse ItemDetail
    {
      get
      {
        return _itemDetail;
      }
      set
      {
        __isset.itemDetail = true;
        this._itemDetail = value;
      }
    }

    public int InstanceID
    {
      get
      {
        return _instanceID;
      }
      set
      {
        __isset.instanceID = true;
        this._instanceID = value;
      }
    }

    public int Nums
    {
      get
      {
        return _nums;
      }
      set
      {
        __isset.nums = true;
        this._nums = value;
      }
    }

    public int GeneralID
    {
      get
      {
        return _generalID;
      }
      set
      {
        __isset.generalID = true;
        this._generalID = value;
      }
    }

    public int ContainerType
    {
      get
      {
        return _containerType;
      }
      set
      {
        __isset.containerType = true;
        this._containerType = value;
      }
    }

    public int ItemId
    {
      get
      {
        return _itemId;
      }
      set
      {
        __isset.itemId = true;
        this._itemId = value;
      }
    }


    /// <summary>
    /// Every flag starts false and is raised by assignment, whether by a setter or during Read.
    /// Write checks these flags, so a field left at 0 but never assigned is not sent at all.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool index;
      public bool type;
      public bool itemDetail;
      public bool instanceID;
      public bool nums;
      public bool generalID;
      public bool containerType;
      public bool itemId;
    }

    public BagResponse() {
    }

    /// <summary>
    /// Read fills only the fields present in the input and does not clear the others first.
    /// Decoding into a reused instance keeps earlier values for any field the new message leaves
    /// out.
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
            // Field 1 must be I16. An index sent as I32 is skipped rather than narrowed, and Index
            // keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Index = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new ItemDetailResponse is created before reading, so decoding never writes into
              // an instance assigned earlier.
              ItemDetail = new ItemDetailResponse();
              ItemDetail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Nums = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ContainerType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Suppose only Index = 3 and Nums = 5 were assigned. The output is then field 1 (I16 3), then
    /// field 5 (I32 5), then Stop. Unassigned fields such as ItemId are not sent, and a receiver
    /// reading into a new object sees 0 for them.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // The nested struct needs both its flag and a non-null value. Assigning ItemDetail = null
      // raises the flag, but the field is still omitted.
      if (ItemDetail != null && __isset.itemDetail) {
        field.Name = "itemDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        ItemDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      if (__isset.nums) {
        field.Name = "nums";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nums);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalID) {
        field.Name = "generalID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralID);
        oprot.WriteFieldEnd();
      }
      if (__isset.containerType) {
        field.Name = "containerType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ContainerType);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId) {
        field.Name = "itemId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all eight values without checking __isset, so unassigned integers appear as 0. The
    /// nested item detail is printed through its own ToString, or as "&lt;null&gt;" when it is not
    /// assigned.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BagResponse(");
      __sb.Append("Index: ");
      __sb.Append(Index);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",ItemDetail: ");
      __sb.Append(ItemDetail== null ? "<null>" : ItemDetail.ToString());
      __sb.Append(",InstanceID: ");
      __sb.Append(InstanceID);
      __sb.Append(",Nums: ");
      __sb.Append(Nums);
      __sb.Append(",GeneralID: ");
      __sb.Append(GeneralID);
      __sb.Append(",ContainerType: ");
      __sb.Append(ContainerType);
      __sb.Append(",ItemId: ");
      __sb.Append(ItemId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
