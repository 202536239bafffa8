/*
 * Holds one optional list of ResourceResponse items and moves it to and from a Thrift protocol
 * stream. The property setter records in __isset that the list was assigned. Write emits the list
 * as field 1 only when that flag is set and the list is non-null. Read fills the property back
 * from field 1, so the flag comes back set. Each item encodes and decodes itself through its own
 * Read and Write, once per element in list order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ResourceListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ResourceResponse> _listResponse;

    public System.Collections.Generic.List<ResourceResponse> ListResponse
    {
      get
      {
        return _listResponse;
      }
      set
      {
        // The flag is set even when null is assigned; output is unaffected because Write also
        // checks for null. Clearing __isset.listResponse by hand keeps the list but drops it from
        // Write.
        __isset.listResponse = true;
        this._listResponse = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool listResponse;
    }

    public ResourceListResponse() {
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
                // A fresh list is made each time field 1 is met, so a repeated field replaces
                // earlier items rather than extending them. A count of 0 still leaves an empty
                // list that is marked set.
                ListResponse = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ResourceResponse _elem3;
                  _elem3 = new ResourceResponse();
                  _elem3.Read(iprot);
                  ListResponse.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 with a type other than list is skipped instead of failing, and the
              // property keeps its previous value.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResourceListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ListResponse != null && __isset.listResponse) {
        field.Name = "listResponse";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListResponse.Count));
          foreach (ResourceResponse _iter4 in ListResponse)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResourceListResponse(");
      __sb.Append("ListResponse: ");
      __sb.Append(ListResponse);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
