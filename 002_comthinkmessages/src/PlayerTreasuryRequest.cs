/*
 * Holds two bytes and an integer for a Thrift request. Setters mark each field in __isset, so
 * Write sends only what the caller assigned, and Read marks what it decoded. Fields are keyed by
 * IDs 1 to 3, in declaration order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerTreasuryRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private byte _resource_type;
    private int _user_id;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Every assignment flags field 1, including 0, so Write will include it.
        __isset.type = true;
        this._type = value;
      }
    }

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
    /// A caller may clear a flag directly to drop an already assigned value from the next Write.
    /// The stored value itself is kept.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool resource_type;
      public bool user_id;
    }

    public PlayerTreasuryRequest() {
    }

    /// <summary>
    /// Starts from whatever the instance already holds. Fields absent from the message keep their
    /// previous value and flag.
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
        // Resource_type is accepted only as Byte and User_id only as I32. A different wire type
        // for either goes to Skip, and the property stays unset.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Resource_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed by Skip, so a message carrying extra fields still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerTreasuryRequest");
      oprot.WriteStructBegin(struc);
      // The same TField is refilled with Name, Type and ID for each flagged field before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.resource_type) {
        field.Name = "resource_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Resource_type);
        oprot.WriteFieldEnd();
      }
      // User_id 0 is written only if it was assigned; a never-set User_id is omitted, not sent as
      // 0.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Stop is always written so the reader's loop can terminate.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values are printed even when unset. For example, Type 2, Resource_type 1 and User_id 42 give
    /// PlayerTreasuryRequest(Type: 2,Resource_type: 1,User_id: 42).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerTreasuryRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Resource_type: ");
      __sb.Append(Resource_type);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
