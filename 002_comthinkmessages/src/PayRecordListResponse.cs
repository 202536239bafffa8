/*
 * Wraps a single list of strings, PayRecordList, and moves it across a Thrift protocol as field ID
 * 1. The setter marks __isset.payRecordList, and Write sends the list only when that flag is set
 * and the list is non-null. Read rebuilds the list from the wire through the same setter.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PayRecordListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<string> _payRecordList;

    public System.Collections.Generic.List<string> PayRecordList
    {
      get
      {
        return _payRecordList;
      }
      set
      {
        __isset.payRecordList = true;
        this._payRecordList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool payRecordList;
    }

    public PayRecordListResponse() {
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
                // A fresh list is created on each read, so nothing carries over from a previous
                // value; a header count of 0 still gives an empty, non-null list.
                PayRecordList = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  // Elements are appended in wire order, and duplicates are kept.
                  PayRecordList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any ID other than 1, or field 1 with a non-list type, is skipped.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PayRecordListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Setting PayRecordList = null sets the flag but still omits the field, so the reader leaves
      // its own list untouched.
      if (PayRecordList != null && __isset.payRecordList) {
        field.Name = "payRecordList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, PayRecordList.Count));
          foreach (string _iter4 in PayRecordList)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PayRecordListResponse(");
      __sb.Append("PayRecordList: ");
      // This appends the list's own ToString, which gives its type name, not the strings.
      __sb.Append(PayRecordList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
