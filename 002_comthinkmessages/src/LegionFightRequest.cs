/*
 * Represents a request with no fields of its own. Read consumes and discards whatever fields
 * arrive until the Stop marker, and Write emits an empty struct holding only that marker, so the
 * message type alone carries its meaning.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LegionFightRequest : Thrift.Protocol.TBase
  {


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
    }

    public LegionFightRequest() {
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
          // Every field ID lands here and is skipped, so a sender that adds fields never breaks
          // this reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LegionFightRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LegionFightRequest(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
