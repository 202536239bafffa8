/*
 * Wraps a list of GeneralResponse items as the single Thrift field ID 1 of type List, with
 * elements encoded as structs. Read builds a new list from the list header's count and decodes
 * each element with GeneralResponse.Read. Write sends the header with the element count and then
 * each element's own Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until assigned or read. An empty list and a null list differ on the wire, because only
    /// a non-null list is written.
    /// </summary>
    private System.Collections.Generic.List<GeneralResponse> _generalList;

    public System.Collections.Generic.List<GeneralResponse> GeneralList
    {
      get
      {
        return _generalList;
      }
      set
      {
        __isset.generalList = true;
        this._generalList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool generalList;
    }

    public GeneralListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Built fresh on every occurrence of field 1, so previously held items are
                // dropped, not appended to.
                GeneralList = new System.Collections.Generic.List<GeneralResponse>();
                // The header's Count sets how many elements are decoded; a count of 0 leaves an
                // empty but flagged list.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  GeneralResponse _elem3;
                  _elem3 = new GeneralResponse();
                  _elem3.Read(iprot);
                  GeneralList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (GeneralList != null && __isset.generalList) {
        field.Name = "generalList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Count is taken from the list at this moment, and the loop below must write exactly
          // that many elements for the reader to stay aligned.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GeneralList.Count));
          foreach (GeneralResponse _iter4 in GeneralList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralListResponse(");
      __sb.Append("GeneralList: ");
      // Appends the list through its own ToString, which for List<T> gives the type name rather
      // than the items.
      __sb.Append(GeneralList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
