/*
 * Wraps a single clan knowledge entry as Thrift field 1. The setter flags the field in __isset,
 * and Write emits it only when it is flagged and non-null. Read fills it by delegating to
 * ClanKnowledgeResponse.Read on the same protocol, and it skips any other field ID or a mismatched
 * wire type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanKnowledgeUpgradeResponse : Thrift.Protocol.TBase
  {
    private ClanKnowledgeResponse _clanKnowledge;

    public ClanKnowledgeResponse ClanKnowledge
    {
      get
      {
        return _clanKnowledge;
      }
      set
      {
        __isset.clanKnowledge = true;
        this._clanKnowledge = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clanKnowledge;
    }

    public ClanKnowledgeUpgradeResponse() {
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
              // A new instance is created for each occurrence, so if field 1 appears twice the
              // last one wins.
              ClanKnowledge = new ClanKnowledgeResponse();
              ClanKnowledge.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanKnowledgeUpgradeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks matter: an unset field is omitted, and a flagged null is also omitted instead
      // of throwing. In either case the output holds only the stop marker.
      if (ClanKnowledge != null && __isset.clanKnowledge) {
        field.Name = "clanKnowledge";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        ClanKnowledge.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanKnowledgeUpgradeResponse(");
      __sb.Append("ClanKnowledge: ");
      // Null is printed as "<null>" rather than calling ToString on it.
      __sb.Append(ClanKnowledge== null ? "<null>" : ClanKnowledge.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
