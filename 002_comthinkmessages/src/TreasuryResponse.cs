/*
 * Holds a treasury result: one integer, a list of TreasuryResourceResponse entries and a list of
 * strings, each optional and tracked in __isset. Read rebuilds both lists using the list header's
 * count and hands each entry to TreasuryResourceResponse.Read on the same stream. Write mirrors
 * this: it writes a header carrying the list's current Count, then each entry's own struct. The
 * list fields are written only when they are both flagged and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TreasuryResponse : Thrift.Protocol.TBase
  {
    private int _obtain_Time;
    private System.Collections.Generic.List<TreasuryResourceResponse> _listResource;
    private System.Collections.Generic.List<string> _plunder_log;

    public int Obtain_Time
    {
      get
      {
        return _obtain_Time;
      }
      set
      {
        __isset.obtain_Time = true;
        this._obtain_Time = value;
      }
    }

    public System.Collections.Generic.List<TreasuryResourceResponse> ListResource
    {
      get
      {
        return _listResource;
      }
      set
      {
        // Only assignment raises the flag; adding to or clearing the returned list later leaves
        // the flag as it is, and Write uses the list's contents at call time.
        __isset.listResource = true;
        this._listResource = value;
      }
    }

    public System.Collections.Generic.List<string> Plunder_log
    {
      get
      {
        return _plunder_log;
      }
      set
      {
        __isset.plunder_log = true;
        this._plunder_log = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool obtain_Time;
      public bool listResource;
      public bool plunder_log;
    }

    public TreasuryResponse() {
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
              Obtain_Time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one; the header count drives the loop, so a
                // count of 3 means three nested Read calls and a count of 0 yields an empty but
                // flagged list.
                ListResource = new System.Collections.Generic.List<TreasuryResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  TreasuryResourceResponse _elem3;
                  _elem3 = new TreasuryResourceResponse();
                  // Each entry consumes its own fields and stop marker, leaving the stream at the
                  // start of the next element.
                  _elem3.Read(iprot);
                  ListResource.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Same pattern for strings, each read directly with ReadString in list order.
                Plunder_log = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  Plunder_log.Add(_elem6);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TreasuryResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.obtain_Time) {
        field.Name = "obtain_Time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Obtain_Time);
        oprot.WriteFieldEnd();
      }
      // A null list is skipped even if flagged; an empty list is still written as a header with
      // count 0.
      if (ListResource != null && __isset.listResource) {
        field.Name = "listResource";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header's Count must equal the number of items then written, so the list must not
          // change while Write runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListResource.Count));
          foreach (TreasuryResourceResponse _iter7 in ListResource)
          {
            // Entries must be non-null, since each one's Write is called directly.
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Plunder_log != null && __isset.plunder_log) {
        field.Name = "plunder_log";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // Elements are declared as String and written one by one in list order.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Plunder_log.Count));
          foreach (string _iter8 in Plunder_log)
          {
            oprot.WriteString(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TreasuryResponse(");
      __sb.Append("Obtain_Time: ");
      __sb.Append(Obtain_Time);
      __sb.Append(",ListResource: ");
      // Appending a List through StringBuilder gives the list's type name, not its elements; a
      // null list appends nothing.
      __sb.Append(ListResource);
      __sb.Append(",Plunder_log: ");
      __sb.Append(Plunder_log);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
