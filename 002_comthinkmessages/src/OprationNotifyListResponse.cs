/*
 * Wraps a list of OprationNotifyResponse entries as a Thrift message with a single field, ID 1.
 * Read builds a new list sized by the list header's count and decodes each element with the
 * entry's own Read. Write sends the list only when it is non-null and flagged, with a Struct list
 * header sized from Count.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class OprationNotifyListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until assigned or read; Write skips it while null.
    /// </summary>
    private System.Collections.Generic.List<OprationNotifyResponse> _oprationNotifyList;

    public System.Collections.Generic.List<OprationNotifyResponse> OprationNotifyList
    {
      get
      {
        return _oprationNotifyList;
      }
      set
      {
        __isset.oprationNotifyList = true;
        this._oprationNotifyList = value;
      }
    }


    /// <summary>
    /// A single presence flag, raised by the setter and by Read when field 1 arrives as a list.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool oprationNotifyList;
    }

    public OprationNotifyListResponse() {
    }

    /// <summary>
    /// Reads until Stop. Only field 1 typed as a list is decoded; anything else is skipped.
    /// </summary>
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
                // Always a new list, so elements from an earlier read are never kept when field 1
                // arrives again.
                OprationNotifyList = new System.Collections.Generic.List<OprationNotifyResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Reads exactly the header's count of nested structs; each element's Read stops at
                // its own Stop marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  OprationNotifyResponse _elem3;
                  _elem3 = new OprationNotifyResponse();
                  _elem3.Read(iprot);
                  OprationNotifyList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OprationNotifyListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Needs both a non-null list and its flag. An empty list is still written, with a count of
      // 0.
      if (OprationNotifyList != null && __isset.oprationNotifyList) {
        field.Name = "oprationNotifyList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The Struct element type and count are written before the elements so the reader can
          // size its loop.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, OprationNotifyList.Count));
          foreach (OprationNotifyResponse _iter4 in OprationNotifyList)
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

    /// <summary>
    /// Appends the list object itself; entries are not expanded one by one here.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OprationNotifyListResponse(");
      __sb.Append("OprationNotifyList: ");
      __sb.Append(OprationNotifyList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
