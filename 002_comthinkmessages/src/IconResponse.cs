/*
 * Carries two values between Thrift endpoints as one struct: an I32 operation id as field 1 and a
 * one-byte state as field 2. Each property setter records presence in __isset. Read fills the
 * properties through those setters, so only fields actually found in the stream become marked.
 * Write emits only marked fields and then the stop marker. A field with an unknown ID or an
 * unexpected wire type is skipped, and the property keeps whatever value and flag it had before.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class IconResponse : Thrift.Protocol.TBase
  {
    private int _operation_id;
    private byte _state;

    public int Operation_id
    {
      get
      {
        return _operation_id;
      }
      set
      {
        // The flag is set on every assignment, so assigning 0 still counts as present and Write
        // will send it; clearing the public flag is the only way to drop it again.
        __isset.operation_id = true;
        this._operation_id = value;
      }
    }

    public byte State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool operation_id;
      public bool state;
    }

    public IconResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct's field list; without this check the loop would keep reading
        // headers past the end of the struct.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Operation_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              State = iprot.ReadByte();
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("IconResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.operation_id) {
        field.Name = "operation_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Operation_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(State);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// ToString ignores the flags, so an unset field prints as 0 and cannot be told apart from one
    /// explicitly set to 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("IconResponse(");
      __sb.Append("Operation_id: ");
      __sb.Append(Operation_id);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
