/*
 * Wraps a list of TopTypeResponse records as Thrift field 1 of type List. Read creates a new list
 * and reads the number of elements the list header announces, each through TopTypeResponse.Read,
 * which in turn reads its own list of TopPlayerResponse entries. Write mirrors this: it writes a
 * header, then calls each element's Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TopResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<TopTypeResponse> _top;

    public System.Collections.Generic.List<TopTypeResponse> Top
    {
      get
      {
        return _top;
      }
      set
      {
        __isset.top = true;
        this._top = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool top;
    }

    public TopResponse() {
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
                // The list is replaced, not appended to, each time field 1 is read, so earlier
                // contents are dropped.
                Top = new System.Collections.Generic.List<TopTypeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header, and exactly that many structs are read. A
                // count of 0 leaves Top as an empty list with its flag set.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  TopTypeResponse _elem3;
                  _elem3 = new TopTypeResponse();
                  _elem3.Read(iprot);
                  Top.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TopResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Top != null && __isset.top) {
        field.Name = "top";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records the element type Struct and the value of Top.Count. A reader relies
          // on that count, so the list must not change while it is being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Top.Count));
          foreach (TopTypeResponse _iter4 in Top)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TopResponse(");
      __sb.Append("Top: ");
      // Appending the list calls List.ToString, which yields the type name rather than the
      // elements.
      __sb.Append(Top);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
