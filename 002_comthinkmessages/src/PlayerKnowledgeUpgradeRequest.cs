/*
 * Carries a single integer Id as field 1 of a Thrift struct. The field is sent only when its
 * presence flag is set, which happens when Id is assigned. Read fills Id through the setter, so
 * the flag shows whether the value arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerKnowledgeUpgradeRequest : Thrift.Protocol.TBase
  {
    private int _id;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }


    /// <summary>
    /// The flag starts false. A new request with no Id assigned writes an empty struct, and Id then
    /// reads as 0 even though nothing was set.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
    }

    public PlayerKnowledgeUpgradeRequest() {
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
            // Only an I32-typed field 1 is accepted. Any other type for ID 1 is skipped, leaving
            // Id and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerKnowledgeUpgradeRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Unlike the string fields of other messages, there is no null check here: Id = 0 is written
      // whenever the flag is set.
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerKnowledgeUpgradeRequest(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
