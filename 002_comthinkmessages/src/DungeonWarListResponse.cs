/*
 * Wraps a list of DungeonWarResponse records as field 1 and converts it to and from a Thrift
 * protocol stream. The setter raises a flag in __isset. Write sends the list only when that flag
 * is raised and the list is non-null. Read rebuilds the list by creating each element and letting
 * it read itself from the same protocol, in stream order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonWarListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until it is assigned or decoded. Read always gives it a new list instance.
    /// </summary>
    private System.Collections.Generic.List<DungeonWarResponse> _listDungeonWar;

    public System.Collections.Generic.List<DungeonWarResponse> ListDungeonWar
    {
      get
      {
        return _listDungeonWar;
      }
      set
      {
        // Assigning null still raises the flag, but Write then skips the field because of its null
        // check.
        __isset.listDungeonWar = true;
        this._listDungeonWar = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool listDungeonWar;
    }

    public DungeonWarListResponse() {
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
                // A new list replaces the old one, so decoding into a reused object never mixes in
                // older elements.
                ListDungeonWar = new System.Collections.Generic.List<DungeonWarResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Example: a header with count 2 leads to two DungeonWarResponse.Read calls. Each
                // one consumes its own fields and stop marker before the next begins.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DungeonWarResponse _elem3;
                  _elem3 = new DungeonWarResponse();
                  _elem3.Read(iprot);
                  ListDungeonWar.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any ID other than 1, or field 1 with a non-list type, is skipped and leaves the
          // property untouched.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonWarListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both conditions must hold. An empty flagged list is still written, with a count of 0.
      if (ListDungeonWar != null && __isset.listDungeonWar) {
        field.Name = "listDungeonWar";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element type is declared as Struct, and the count is fixed before the elements are
          // written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListDungeonWar.Count));
          foreach (DungeonWarResponse _iter4 in ListDungeonWar)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonWarListResponse(");
      __sb.Append("ListDungeonWar: ");
      // List's ToString gives the type name rather than the elements, and a null list appends
      // nothing.
      __sb.Append(ListDungeonWar);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
