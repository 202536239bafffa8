/*
 * Describes one short message: a 64-bit ID, a one-byte type, text content and a 32-bit target. It
 * moves to and from a Thrift protocol stream, both on its own and as an element of
 * ShortMsgListResponse's list, whose Read and Write call these methods directly. Setters raise
 * __isset flags, and Write emits only flagged fields. Read fills the fields through the setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ShortMsgResponse : Thrift.Protocol.TBase
  {
    private long _msgID;
    private byte _msgType;
    private string _msgContent;
    private int _targetID;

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

    public string MsgContent
    {
      get
      {
        return _msgContent;
      }
      set
      {
        __isset.msgContent = true;
        this._msgContent = value;
      }
    }

    public int TargetID
    {
      get
      {
        return _targetID;
      }
      set
      {
        __isset.targetID = true;
        this._targetID = value;
      }
    }


    /// <summary>
    /// One flag per field; the three value-type fields rely on these alone, while MsgContent also
    /// needs a non-null value to be written.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool msgID;
      public bool msgType;
      public bool msgContent;
      public bool targetID;
    }

    public ShortMsgResponse() {
    }

    /// <summary>
    /// Reading stops at this struct's own Stop marker, which leaves the stream positioned at the
    /// next list element when called from ShortMsgListResponse.Read. Mismatched types and unknown
    /// IDs are skipped.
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
            if (field.Type == Thrift.Protocol.TType.I64) {
              MsgID = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              MsgType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              MsgContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetID = iprot.ReadI32();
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
    /// The pairing of IDs and types here (1 I64, 2 Byte, 3 String, 4 I32) must match the cases in
    /// Read, or the reader skips the field. Example: MsgID = 7 and MsgContent = "hi" produce field
    /// 1, then field 3, then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShortMsgResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.msgID) {
        field.Name = "msgID";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(MsgID);
        oprot.WriteFieldEnd();
      }
      if (__isset.msgType) {
        field.Name = "msgType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(MsgType);
        oprot.WriteFieldEnd();
      }
      // Null content is left out even when it was assigned through the setter, which still sets
      // the flag.
      if (MsgContent != null && __isset.msgContent) {
        field.Name = "msgContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MsgContent);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetID) {
        field.Name = "targetID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetID);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends this struct; inside a list, it is what lets the reader move on to the
      // next element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShortMsgResponse(");
      __sb.Append("MsgID: ");
      __sb.Append(MsgID);
      __sb.Append(",MsgType: ");
      __sb.Append(MsgType);
      __sb.Append(",MsgContent: ");
      __sb.Append(MsgContent);
      __sb.Append(",TargetID: ");
      __sb.Append(TargetID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
