/*
 * Wraps a single list of ActivityResponse records as a one-field Thrift struct. Assigning
 * ListActivity flags it in __isset. Read builds a new list from a list header and one nested Read
 * per element. Write sends the list as field 1 only when it is both flagged and non-null, then
 * writes the stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ListActivityResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ActivityResponse> _listActivity;

    public System.Collections.Generic.List<ActivityResponse> ListActivity
    {
      get
      {
        return _listActivity;
      }
      set
      {
        __isset.listActivity = true;
        this._listActivity = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool listActivity;
    }

    public ListActivityResponse() {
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
                // The new list replaces any earlier one before elements are read, so a header with
                // Count 0 leaves an empty, non-null list marked set.
                ListActivity = new System.Collections.Generic.List<ActivityResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ActivityResponse _elem3;
                  _elem3 = new ActivityResponse();
                  _elem3.Read(iprot);
                  ListActivity.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 sent as anything but a list is skipped, leaving ListActivity null and
              // unflagged on a fresh instance.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ListActivityResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ListActivity != null && __isset.listActivity) {
        field.Name = "listActivity";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header records Struct elements and the current Count. Every element must be
          // non-null because Write is called on each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListActivity.Count));
          foreach (ActivityResponse _iter4 in ListActivity)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ListActivityResponse(");
      __sb.Append("ListActivity: ");
      // Append(object) prints the list's type name, not its elements, and nothing when the list is
      // null.
      __sb.Append(ListActivity);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
