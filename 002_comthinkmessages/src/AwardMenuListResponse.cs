/*
 * Wraps a list of AwardMenuResponse entries as field 1 of a Thrift struct. Each entry encodes and
 * decodes itself through its own Write and Read. The setter flags the list as present, and Write
 * sends it only when it is flagged and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AwardMenuListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<AwardMenuResponse> _awardMenuList;

    public System.Collections.Generic.List<AwardMenuResponse> AwardMenuList
    {
      get
      {
        return _awardMenuList;
      }
      set
      {
        __isset.awardMenuList = true;
        this._awardMenuList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool awardMenuList;
    }

    public AwardMenuListResponse() {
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
                // Each arrival of field 1 builds a new list that replaces the old one. A zero
                // count yields an empty list, not null.
                AwardMenuList = new System.Collections.Generic.List<AwardMenuResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The header count decides how many nested structs are read. Each entry's Read
                // stops at that entry's own Stop marker, so the next entry begins at the right
                // position.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  AwardMenuResponse _elem3;
                  _elem3 = new AwardMenuResponse();
                  _elem3.Read(iprot);
                  AwardMenuList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardMenuListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AwardMenuList != null && __isset.awardMenuList) {
        field.Name = "awardMenuList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The Count written in the header must match the number of entries that follow. The list
          // must not change during the loop, and null entries are not allowed, because each
          // entry's Write is called directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AwardMenuList.Count));
          foreach (AwardMenuResponse _iter4 in AwardMenuList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AwardMenuListResponse(");
      __sb.Append("AwardMenuList: ");
      // List<T>.ToString returns the type name, so this prints the list's type rather than its
      // entries.
      __sb.Append(AwardMenuList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
