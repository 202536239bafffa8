/*
 * Wraps a single list of ClanFightPlayerBuffResponse entries for a Thrift protocol. Assigning
 * BuffList raises its flag. Write then emits the list as field 1, with each entry writing its own
 * struct. Read rebuilds the list by passing each element to ClanFightPlayerBuffResponse.Read in
 * stream order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPlayerBuffListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanFightPlayerBuffResponse> _buffList;

    public System.Collections.Generic.List<ClanFightPlayerBuffResponse> BuffList
    {
      get
      {
        return _buffList;
      }
      set
      {
        __isset.buffList = true;
        this._buffList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool buffList;
    }

    public ClanFightPlayerBuffListResponse() {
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
                // A new list is created on each field 1, so a repeated field keeps only the last
                // list. A list object previously assigned to BuffList is left as it was.
                BuffList = new System.Collections.Generic.List<ClanFightPlayerBuffResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // A header count of 2 reads two buff structs back to back. A count of 0 still
                // leaves an empty, flagged list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightPlayerBuffResponse _elem3;
                  _elem3 = new ClanFightPlayerBuffResponse();
                  _elem3.Read(iprot);
                  BuffList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPlayerBuffListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A flagged null list is left out, while an empty non-null list is written with count 0.
      if (BuffList != null && __isset.buffList) {
        field.Name = "buffList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BuffList.Count));
          foreach (ClanFightPlayerBuffResponse _iter4 in BuffList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPlayerBuffListResponse(");
      __sb.Append("BuffList: ");
      // This prints the list's type name, not the buffs inside it.
      __sb.Append(BuffList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
