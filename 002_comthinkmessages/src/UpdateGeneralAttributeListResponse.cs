/*
 * Wraps a list of UpdateGeneralAttributeResponse objects for Thrift transfer as field 1. Read
 * builds the list by letting each element decode itself from the same protocol in turn. Write does
 * the reverse, calling each element's Write inside a list header of Struct type. The list is
 * written only when its __isset flag is true and it is not null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UpdateGeneralAttributeListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<UpdateGeneralAttributeResponse> _attrList;

    public System.Collections.Generic.List<UpdateGeneralAttributeResponse> AttrList
    {
      get
      {
        return _attrList;
      }
      set
      {
        __isset.attrList = true;
        this._attrList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attrList;
    }

    public UpdateGeneralAttributeListResponse() {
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
                // A new list replaces any earlier one. Each element starts blank, so only the
                // fields it actually sends become flagged.
                AttrList = new System.Collections.Generic.List<UpdateGeneralAttributeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Exactly the header's count of elements is read, and a count of 0 yields an empty
                // list rather than null.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UpdateGeneralAttributeResponse _elem3;
                  _elem3 = new UpdateGeneralAttributeResponse();
                  _elem3.Read(iprot);
                  AttrList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 of any other wire type is skipped, and AttrList keeps its previous
              // value.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UpdateGeneralAttributeListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AttrList != null && __isset.attrList) {
        field.Name = "attrList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from AttrList.Count, so it matches the number of elements
          // the loop writes.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AttrList.Count));
          foreach (UpdateGeneralAttributeResponse _iter4 in AttrList)
          {
            // A null element in the list makes this call throw.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UpdateGeneralAttributeListResponse(");
      __sb.Append("AttrList: ");
      __sb.Append(AttrList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
