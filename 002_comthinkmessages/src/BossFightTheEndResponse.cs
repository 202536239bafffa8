/*
 * Carries one optional string, Result, as field 1 and moves it to and from a Thrift protocol.
 * Assigning Result raises its flag in __isset. Write sends the field only when that flag is up and
 * the string is not null. Read stores through the same setter, so a value read in is sent back out
 * by Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightTheEndResponse : Thrift.Protocol.TBase
  {
    private string _result;

    public string Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }


    /// <summary>
    /// Public flags, one per field; lowering __isset.result by hand keeps Write from sending a
    /// Result that is still held.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool result;
    }

    public BossFightTheEndResponse() {
    }

    /// <summary>
    /// Reads fields until the Stop marker. A field 1 of any type other than String is skipped. A
    /// field missing from the input leaves Result and its flag as they were before the call.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Result = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightTheEndResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightTheEndResponse(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
