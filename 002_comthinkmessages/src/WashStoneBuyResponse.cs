/*
 * Wraps one optional integer count for exchange over a Thrift protocol. Setting WashStoneNum marks
 * __isset, and Write emits field 1 only when that flag is set. Read goes through the setter, so a
 * decoded count is flagged and survives a re-send.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WashStoneBuyResponse : Thrift.Protocol.TBase
  {
    private int _washStoneNum;

    public int WashStoneNum
    {
      get
      {
        return _washStoneNum;
      }
      set
      {
        __isset.washStoneNum = true;
        this._washStoneNum = value;
      }
    }


    /// <summary>
    /// If field 1 never arrives, a fresh instance keeps this flag false and Write sends a struct
    /// with only the Stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool washStoneNum;
    }

    public WashStoneBuyResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A value of 0 received on the wire still sets the flag, so it is written back out,
              // unlike an untouched default.
              WashStoneNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other ID, or field 1 with a non-I32 type, is skipped to keep the reader aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WashStoneBuyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.washStoneNum) {
        field.Name = "washStoneNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WashStoneNum);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WashStoneBuyResponse(");
      __sb.Append("WashStoneNum: ");
      __sb.Append(WashStoneNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
