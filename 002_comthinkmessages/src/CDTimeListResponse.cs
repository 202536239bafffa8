/*
 * Wraps a list of CDTimeResponse records and moves it through a Thrift protocol as field 1. Read
 * builds a fresh list and fills it by calling CDTimeResponse.Read once per element. Write walks
 * the list and calls each element's Write, so CDTimeResponse defines the element layout. Assigning
 * CdTimeList raises __isset.cdTimeList, and Write needs that flag and a non-null list.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class CDTimeListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<CDTimeResponse> _cdTimeList;

    public System.Collections.Generic.List<CDTimeResponse> CdTimeList
    {
      get
      {
        return _cdTimeList;
      }
      set
      {
        __isset.cdTimeList = true;
        // The list is held by reference, not copied, so entries the caller adds or removes later
        // are what Write sends.
        this._cdTimeList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool cdTimeList;
    }

    public CDTimeListResponse() {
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
                // A new list replaces any earlier one, so a second field 1 in the input discards
                // the elements read from the first. A header count of 0 still leaves an empty,
                // flagged list.
                CdTimeList = new System.Collections.Generic.List<CDTimeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  CDTimeResponse _elem3;
                  _elem3 = new CDTimeResponse();
                  _elem3.Read(iprot);
                  CdTimeList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CDTimeListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (CdTimeList != null && __isset.cdTimeList) {
        field.Name = "cdTimeList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element count goes out in the list header before any element. Every entry must be
          // non-null, or the element's Write call throws.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, CdTimeList.Count));
          foreach (CDTimeResponse _iter4 in CdTimeList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CDTimeListResponse(");
      __sb.Append("CdTimeList: ");
      // Appends the list's own ToString text, which for List is its type name rather than the
      // elements.
      __sb.Append(CdTimeList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
