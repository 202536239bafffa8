/*
 * Carries a list of PositionResponse structs under field ID 1 of a Thrift struct. Read rebuilds
 * the list from the count in the list header and reads each element with its own Read. Write emits
 * a Struct-typed list header with the current Count, then calls each element's Write in list
 * order. The setter raises __isset.positionResponseList, and Write needs both that flag and a
 * non-null list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class CtiyAreaResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<PositionResponse> _positionResponseList;

    public System.Collections.Generic.List<PositionResponse> PositionResponseList
    {
      get
      {
        return _positionResponseList;
      }
      set
      {
        __isset.positionResponseList = true;
        this._positionResponseList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool positionResponseList;
    }

    public CtiyAreaResponse() {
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
                // A new list replaces any earlier one, so repeated reads never append to a
                // previous result.
                PositionResponseList = new System.Collections.Generic.List<PositionResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header; for example, a count of 3 reads
                // exactly three PositionResponse structs, and a count of 0 leaves an empty,
                // flagged list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PositionResponse _elem3;
                  _elem3 = new PositionResponse();
                  _elem3.Read(iprot);
                  PositionResponseList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CtiyAreaResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PositionResponseList != null && __isset.positionResponseList) {
        field.Name = "positionResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from Count and must equal the number of elements the loop
          // below writes.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PositionResponseList.Count));
          foreach (PositionResponse _iter4 in PositionResponseList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CtiyAreaResponse(");
      __sb.Append("PositionResponseList: ");
      // Appending the list object uses List.ToString, which gives its type name rather than its
      // elements.
      __sb.Append(PositionResponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
