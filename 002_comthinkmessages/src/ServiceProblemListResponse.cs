/*
 * Wraps one optional list of ServiceProblemResponse items as Thrift field 1. Assigning the
 * property marks it set. Write emits the list, with a header giving the struct element type and
 * count, only when the flag is set and the list is non-null. Read rebuilds the list by decoding
 * each element in turn through the element type's own Read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServiceProblemListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ServiceProblemResponse> _serviceProblemList;

    public System.Collections.Generic.List<ServiceProblemResponse> ServiceProblemList
    {
      get
      {
        return _serviceProblemList;
      }
      set
      {
        __isset.serviceProblemList = true;
        this._serviceProblemList = value;
      }
    }


    /// <summary>
    /// An unset or null list makes Write produce an empty struct with just the stop marker. A set,
    /// empty list is written with count 0 and reads back as an empty list that is marked set.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool serviceProblemList;
    }

    public ServiceProblemListResponse() {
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
                // Each occurrence of field 1 starts a new list, replacing any earlier one instead
                // of appending to it.
                ServiceProblemList = new System.Collections.Generic.List<ServiceProblemResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ServiceProblemResponse _elem3;
                  _elem3 = new ServiceProblemResponse();
                  _elem3.Read(iprot);
                  ServiceProblemList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServiceProblemListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ServiceProblemList != null && __isset.serviceProblemList) {
        field.Name = "serviceProblemList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Example: a list of three items writes a header with count 3 and then three nested
          // structs. The reader uses that count to know when to call ReadListEnd.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ServiceProblemList.Count));
          foreach (ServiceProblemResponse _iter4 in ServiceProblemList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServiceProblemListResponse(");
      __sb.Append("ServiceProblemList: ");
      // A List<T> appends its type name rather than its items.
      __sb.Append(ServiceProblemList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
