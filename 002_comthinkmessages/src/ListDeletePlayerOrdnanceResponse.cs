/*
 * Groups a container type number with a list of DeletePlayerOrdnanceResponse records and
 * serializes both as a Thrift struct. The setters flag fields in __isset, and Read fills them as
 * IDs 1 and 2 arrive in any order. Write sends the int when flagged and the list when flagged and
 * non-null. The two fields are independent, so a message may carry either, both or neither.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ListDeletePlayerOrdnanceResponse : Thrift.Protocol.TBase
  {
    private int _containerType;
    private System.Collections.Generic.List<DeletePlayerOrdnanceResponse> _listOrdnance;

    /// <summary>
    /// Any int is accepted with no range check; the value is carried as is, and assigning 0 still
    /// marks it set.
    /// </summary>
    public int ContainerType
    {
      get
      {
        return _containerType;
      }
      set
      {
        __isset.containerType = true;
        this._containerType = value;
      }
    }

    public System.Collections.Generic.List<DeletePlayerOrdnanceResponse> ListOrdnance
    {
      get
      {
        return _listOrdnance;
      }
      set
      {
        __isset.listOrdnance = true;
        this._listOrdnance = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool containerType;
      public bool listOrdnance;
    }

    public ListDeletePlayerOrdnanceResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              ContainerType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any previous one. With a header Count of 2, two records
                // are read in sequence and appended in stream order.
                ListOrdnance = new System.Collections.Generic.List<DeletePlayerOrdnanceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DeletePlayerOrdnanceResponse _elem3;
                  _elem3 = new DeletePlayerOrdnanceResponse();
                  _elem3.Read(iprot);
                  ListOrdnance.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 2 that is not a list is skipped whole, and ListOrdnance keeps its prior
              // value and flag.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ListDeletePlayerOrdnanceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.containerType) {
        field.Name = "containerType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ContainerType);
        oprot.WriteFieldEnd();
      }
      // Because of the null check, a flagged null list is omitted rather than sent as empty, so
      // the reader sees no field 2 at all.
      if (ListOrdnance != null && __isset.listOrdnance) {
        field.Name = "listOrdnance";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Count is taken once for the header, so the list must not change while the loop writes
          // it.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListOrdnance.Count));
          foreach (DeletePlayerOrdnanceResponse _iter4 in ListOrdnance)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ListDeletePlayerOrdnanceResponse(");
      __sb.Append("ContainerType: ");
      __sb.Append(ContainerType);
      __sb.Append(",ListOrdnance: ");
      __sb.Append(ListOrdnance);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
