/*
 * Carries a one-byte list type plus a list of StoreResponse entries and serialises them through a
 * Thrift protocol. Setters raise __isset flags, Read fills the properties through those setters,
 * and Write emits only flagged fields. Each list element reads and writes itself through
 * StoreResponse's own Read and Write, so the whole nested structure travels in one pass.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class StoreListResponse : Thrift.Protocol.TBase
  {
    private byte _list_type;
    private System.Collections.Generic.List<StoreResponse> _listStore;

    public byte List_type
    {
      get
      {
        return _list_type;
      }
      set
      {
        __isset.list_type = true;
        this._list_type = value;
      }
    }

    public System.Collections.Generic.List<StoreResponse> ListStore
    {
      get
      {
        return _listStore;
      }
      set
      {
        __isset.listStore = true;
        this._listStore = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool list_type;
      public bool listStore;
    }

    public StoreListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              List_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one each time field 2 arrives. Elements are
                // appended in wire order, so ListStore keeps the sender's order.
                ListStore = new System.Collections.Generic.List<StoreResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count in the list header bounds the loop. A header of (Struct, 3) makes
                // three StoreResponse objects, and each one consumes its own fields up to its Stop
                // marker before the next begins.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  StoreResponse _elem3;
                  _elem3 = new StoreResponse();
                  _elem3.Read(iprot);
                  ListStore.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StoreListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.list_type) {
        field.Name = "list_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(List_type);
        oprot.WriteFieldEnd();
      }
      // A null list is left out even when its flag is up. An empty list is written as a header
      // with count 0, which Read turns back into an empty, non-null list.
      if (ListStore != null && __isset.listStore) {
        field.Name = "listStore";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The element type is declared as Struct because each element is written by
          // StoreResponse.Write as a complete struct with its own header and Stop.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListStore.Count));
          foreach (StoreResponse _iter4 in ListStore)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("StoreListResponse(");
      __sb.Append("List_type: ");
      __sb.Append(List_type);
      __sb.Append(",ListStore: ");
      __sb.Append(ListStore);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
