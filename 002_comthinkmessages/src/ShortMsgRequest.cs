/*
 * Carries a one-byte message type and a 64-bit message ID across a Thrift protocol stream. Setters
 * flag each field in __isset, and Write emits only flagged fields. Read sets fields through the
 * setters, so a decoded request flags what it received.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ShortMsgRequest : Thrift.Protocol.TBase
  {
    private byte _msgType;
    private long _msgID;

    public byte MsgType
    {
      get
      {
        return _msgType;
      }
      set
      {
        __isset.msgType = true;
        this._msgType = value;
      }
    }

    public long MsgID
    {
      get
      {
        return _msgID;
      }
      set
      {
        __isset.msgID = true;
        this._msgID = value;
      }
    }


    /// <summary>
    /// Both fields are value types, so their flags alone decide whether they are sent; a 0 assigned
    /// through the setter is still written.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool msgType;
      public bool msgID;
    }

    public ShortMsgRequest() {
    }

    /// <summary>
    /// MsgType is accepted only as Byte and MsgID only as I64; any other type, and any unknown ID,
    /// is skipped.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              MsgType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I64) {
              MsgID = iprot.ReadI64();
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
    /// Example: a new request with only MsgID = 42 assigned writes field 2 as I64, then Stop; field
    /// 1 is absent, not sent as 0.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShortMsgRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.msgType) {
        field.Name = "msgType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(MsgType);
        oprot.WriteFieldEnd();
      }
      if (__isset.msgID) {
        field.Name = "msgID";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(MsgID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows values without regard to the flags, so an unset MsgType prints as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShortMsgRequest(");
      __sb.Append("MsgType: ");
      __sb.Append(MsgType);
      __sb.Append(",MsgID: ");
      __sb.Append(MsgID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
