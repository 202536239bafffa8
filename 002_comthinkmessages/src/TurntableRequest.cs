/*
 * Holds a single-byte request value and converts it to and from a Thrift protocol stream. Setting
 * ReqType, either directly or while Read decodes field 1, marks it in __isset. Write emits field 1
 * only when that mark is set, and then writes the stop marker that ends Read's loop.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TurntableRequest : Thrift.Protocol.TBase
  {
    private byte _reqType;

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        // The flag is raised on every assignment, including 0, so an explicitly set 0 is still
        // written.
        __isset.reqType = true;
        this._reqType = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool reqType;
    }

    public TurntableRequest() {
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
            // A field 1 of any other wire type is skipped, leaving ReqType and its flag as they
            // were.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TurntableRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      // Without this stop marker the reading side would keep looking for further fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TurntableRequest(");
      __sb.Append("ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
