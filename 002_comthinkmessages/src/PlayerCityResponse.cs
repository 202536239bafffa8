/*
 * Wraps a single list of ConstructResponse structs as Thrift field 1. Read rebuilds the list by
 * reading the header count and then calling ConstructResponse.Read once per element. Write sends
 * the header and each element's Write, but only when the list is both flagged and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerCityResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until assigned or read. An empty list is still written, as a header with count 0.
    /// </summary>
    private System.Collections.Generic.List<ConstructResponse> _constructResponseList;

    public System.Collections.Generic.List<ConstructResponse> ConstructResponseList
    {
      get
      {
        return _constructResponseList;
      }
      set
      {
        __isset.constructResponseList = true;
        this._constructResponseList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool constructResponseList;
    }

    public PlayerCityResponse() {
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
                // A new list replaces the old one on every read of field 1 rather than appending
                // to it.
                ConstructResponseList = new System.Collections.Generic.List<ConstructResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Example: a header count of 2 reads two nested structs in sequence. Each
                // element's Read must stop at its own stop marker so the next one starts at the
                // right byte.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ConstructResponse _elem3;
                  _elem3 = new ConstructResponse();
                  _elem3.Read(iprot);
                  ConstructResponseList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerCityResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A list that is flagged but null is skipped instead of throwing at Count. An unflagged list
      // is never sent, even if it holds items.
      if (ConstructResponseList != null && __isset.constructResponseList) {
        field.Name = "constructResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header names Struct as the element type, which the reader's nested Read calls
          // depend on.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ConstructResponseList.Count));
          foreach (ConstructResponse _iter4 in ConstructResponseList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerCityResponse(");
      __sb.Append("ConstructResponseList: ");
      __sb.Append(ConstructResponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
