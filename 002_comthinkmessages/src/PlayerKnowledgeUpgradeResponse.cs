/*
 * Wraps one nested ClanKnowledgeResponse as field 1 of a Thrift struct. Read creates a new
 * instance and lets it read its own struct from the same protocol. Write emits the field header
 * and lets the nested object write itself between WriteFieldBegin and WriteFieldEnd.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerKnowledgeUpgradeResponse : Thrift.Protocol.TBase
  {
    private ClanKnowledgeResponse _knowledge;

    public ClanKnowledgeResponse Knowledge
    {
      get
      {
        return _knowledge;
      }
      set
      {
        __isset.knowledge = true;
        this._knowledge = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool knowledge;
    }

    public PlayerKnowledgeUpgradeResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new object is assigned, and its flag raised, before its contents are read. Its
              // fields therefore come entirely from this stream, not from any earlier Knowledge.
              Knowledge = new ClanKnowledgeResponse();
              Knowledge.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerKnowledgeUpgradeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Skipped when Knowledge is null, even if flagged, so no empty nested struct is written.
      if (Knowledge != null && __isset.knowledge) {
        field.Name = "knowledge";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Knowledge.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerKnowledgeUpgradeResponse(");
      __sb.Append("Knowledge: ");
      // A null Knowledge prints as <null>; otherwise the nested object's own ToString text is
      // embedded.
      __sb.Append(Knowledge== null ? "<null>" : Knowledge.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
