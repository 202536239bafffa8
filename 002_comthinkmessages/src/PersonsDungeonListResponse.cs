/*
 * Holds an activity flag and a list of PersonsDungeonResponse structs, moved across a Thrift
 * protocol as field IDs 1 and 2. Setters mark __isset, and Write sends only marked fields; the
 * list must also be non-null. Reading and writing the list hands off to each element's own Read
 * and Write on the same protocol, so the nested structs are framed inline between the list header
 * and its end.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PersonsDungeonListResponse : Thrift.Protocol.TBase
  {
    private bool _is_activity;
    private System.Collections.Generic.List<PersonsDungeonResponse> _listPersonsDungeon;

    public bool Is_activity
    {
      get
      {
        return _is_activity;
      }
      set
      {
        __isset.is_activity = true;
        // Because the flag decides whether the field is sent, Is_activity = false is still written
        // as an explicit false rather than omitted.
        this._is_activity = value;
      }
    }

    public System.Collections.Generic.List<PersonsDungeonResponse> ListPersonsDungeon
    {
      get
      {
        return _listPersonsDungeon;
      }
      set
      {
        __isset.listPersonsDungeon = true;
        this._listPersonsDungeon = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool is_activity;
      public bool listPersonsDungeon;
    }

    public PersonsDungeonListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_activity = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is replaced on every read, so elements from an earlier read do not pile
                // up; a count of 0 gives an empty list.
                ListPersonsDungeon = new System.Collections.Generic.List<PersonsDungeonResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PersonsDungeonResponse _elem3;
                  // Each element is a new instance filled by its own Read from the same protocol,
                  // in wire order.
                  _elem3 = new PersonsDungeonResponse();
                  _elem3.Read(iprot);
                  ListPersonsDungeon.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.is_activity) {
        field.Name = "is_activity";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_activity);
        oprot.WriteFieldEnd();
      }
      if (ListPersonsDungeon != null && __isset.listPersonsDungeon) {
        field.Name = "listPersonsDungeon";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header announces Struct elements and the list's current Count, which must equal
          // the number of element writes that follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListPersonsDungeon.Count));
          foreach (PersonsDungeonResponse _iter4 in ListPersonsDungeon)
          {
            // Every element must be non-null, since Write is called on each one directly.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PersonsDungeonListResponse(");
      __sb.Append("Is_activity: ");
      __sb.Append(Is_activity);
      __sb.Append(",ListPersonsDungeon: ");
      // The list is appended via its own ToString, so element contents are not shown.
      __sb.Append(ListPersonsDungeon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
