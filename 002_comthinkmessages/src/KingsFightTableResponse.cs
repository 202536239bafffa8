/*
 * Defines a Thrift struct with no fields. Read consumes and discards every field up to Stop, and
 * Write emits only the struct begin, the Stop marker and the struct end, so any instance
 * serializes as an empty struct.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class KingsFightTableResponse : Thrift.Protocol.TBase
  {


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
    }

    public KingsFightTableResponse() {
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
        // Having no cases, every incoming field ID falls through to Skip, so input from a sender
        // that does include fields is still consumed without error.
        switch (field.ID)
        {
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightTableResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("KingsFightTableResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
