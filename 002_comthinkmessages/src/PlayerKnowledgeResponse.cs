/*
 * Wraps a list of ClanKnowledgeResponse elements as field 1 of a Thrift struct. Read builds a
 * fresh list and has each element read itself from the same protocol in sequence. Write emits a
 * list header with the element count and then has each element write itself. The setter raises the
 * __isset flag, so assigning a list, even an empty one, marks it for sending.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerKnowledgeResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanKnowledgeResponse> _knowledgeList;

    public System.Collections.Generic.List<ClanKnowledgeResponse> KnowledgeList
    {
      get
      {
        return _knowledgeList;
      }
      set
      {
        __isset.knowledgeList = true;
        this._knowledgeList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool knowledgeList;
    }

    public PlayerKnowledgeResponse() {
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
            // Every read of field 1 replaces any earlier list with a new one. The header's count
            // controls how many elements are read, so a count of 0 yields an empty list that is
            // still flagged as present.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                KnowledgeList = new System.Collections.Generic.List<ClanKnowledgeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanKnowledgeResponse _elem3;
                  _elem3 = new ClanKnowledgeResponse();
                  // Each element consumes its own struct from the stream, so elements are read
                  // strictly in order.
                  _elem3.Read(iprot);
                  KnowledgeList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerKnowledgeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list is omitted even when it is flagged. The list header is written with element
      // type Struct, and every element must be non-null, because Write is called on each one.
      if (KnowledgeList != null && __isset.knowledgeList) {
        field.Name = "knowledgeList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KnowledgeList.Count));
          foreach (ClanKnowledgeResponse _iter4 in KnowledgeList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerKnowledgeResponse(");
      __sb.Append("KnowledgeList: ");
      __sb.Append(KnowledgeList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
