/*
 * Carries a request with three optional fields over a Thrift protocol: a one-byte Type and two
 * integers. Setters flag each field in __isset, and Write emits only flagged fields. Read assigns
 * through the setters, so received fields are flagged and round-trip unchanged.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WordMapRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _map_id;
    private int _itemID;

    /// <summary>
    /// Type is a C# byte, so its range is 0 to 255, and it travels as a Thrift Byte rather than
    /// I32. A peer that sends it as I32 has it skipped by Read.
    /// </summary>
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

    public int Map_id
    {
      get
      {
        return _map_id;
      }
      set
      {
        __isset.map_id = true;
        this._map_id = value;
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


    /// <summary>
    /// Clearing a flag here drops that field from Write while its value stays readable. Read never
    /// clears flags, so a reused instance keeps earlier values.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool map_id;
      public bool itemID;
    }

    public WordMapRequest() {
    }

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
            // Field 1 is accepted only with wire type Byte; any other type is skipped and the
            // previous Type is kept.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Map_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ItemID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole so the stream stays aligned for the next field.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WordMapRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Integer and byte fields have no null state, so the flag alone decides. An explicitly set 0
      // is written; an unset field is not.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.map_id) {
        field.Name = "map_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Map_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemID) {
        field.Name = "itemID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ItemID);
        oprot.WriteFieldEnd();
      }
      // The Stop marker tells the reader's loop that the struct is finished.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WordMapRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Map_id: ");
      __sb.Append(Map_id);
      __sb.Append(",ItemID: ");
      __sb.Append(ItemID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
