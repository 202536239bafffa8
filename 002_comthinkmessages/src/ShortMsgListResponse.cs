/*
 * Wraps a list of ShortMsgResponse entries for transfer over a Thrift protocol. Read builds a
 * fresh list and lets each element decode itself with ShortMsgResponse.Read. Write writes a list
 * header with the element count, then calls each element's own Write, so both classes must agree
 * on how the elements nest.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ShortMsgListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ShortMsgResponse> _shortMsgResponseList;

    public System.Collections.Generic.List<ShortMsgResponse> ShortMsgResponseList
    {
      get
      {
        return _shortMsgResponseList;
      }
      set
      {
        __isset.shortMsgResponseList = true;
        this._shortMsgResponseList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool shortMsgResponseList;
    }

    public ShortMsgListResponse() {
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
                // Replaces any list already held, so a second occurrence of field 1 discards the
                // earlier elements instead of appending to them.
                ShortMsgResponseList = new System.Collections.Generic.List<ShortMsgResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header; each element is a new ShortMsgResponse
                // that consumes its own fields up to its own Stop marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ShortMsgResponse _elem3;
                  _elem3 = new ShortMsgResponse();
                  _elem3.Read(iprot);
                  ShortMsgResponseList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShortMsgListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list is left out, but an empty list is still sent as a header with count 0 and no
      // elements.
      if (ShortMsgResponseList != null && __isset.shortMsgResponseList) {
        field.Name = "shortMsgResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records Struct as the element type together with the current Count. The
          // list must not change during the loop, because the header count and the elements
          // written must match, and modifying a List during foreach throws.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ShortMsgResponseList.Count));
          foreach (ShortMsgResponse _iter4 in ShortMsgResponseList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShortMsgListResponse(");
      __sb.Append("ShortMsgResponseList: ");
      // Append on the list uses the list's own ToString, which gives its type name rather than its
      // elements.
      __sb.Append(ShortMsgResponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
