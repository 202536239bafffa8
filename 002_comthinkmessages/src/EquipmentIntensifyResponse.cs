/*
 * Carries an optional BagResponse in Thrift field 1 and moves it to and from a protocol stream.
 * The nested BagResponse reads and writes its own bytes through its Read and Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipmentIntensifyResponse : Thrift.Protocol.TBase
  {
    private BagResponse _bagResponse;

    public BagResponse BagResponse
    {
      get
      {
        return _bagResponse;
      }
      set
      {
        __isset.bagResponse = true;
        this._bagResponse = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool bagResponse;
    }

    public EquipmentIntensifyResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Reading stops at the stop field. Every other field is either decoded or skipped, then
        // closed with ReadFieldEnd.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field 1 that is not a struct on the wire is discarded, and BagResponse and its
            // flag stay as they were.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              BagResponse = new BagResponse();
              BagResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentIntensifyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The null test is needed as well as the flag, because calling the setter with null still
      // raises the flag and there would be no object to write.
      if (BagResponse != null && __isset.bagResponse) {
        field.Name = "bagResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        BagResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipmentIntensifyResponse(");
      __sb.Append("BagResponse: ");
      __sb.Append(BagResponse== null ? "<null>" : BagResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
