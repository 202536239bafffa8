/*
 * Carries a list of integer award values in a Thrift message and converts it to and from a Thrift
 * protocol stream. The AwardList setter records that the field was assigned in __isset, and Write
 * relies on that flag plus a null check to decide whether to emit field 1 at all. Read drives the
 * same setter, so a decoded message marks the field as set whenever a well-typed list arrives.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExitGameRequest : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<int> _awardList;

    public System.Collections.Generic.List<int> AwardList
    {
      get
      {
        return _awardList;
      }
      set
      {
        // The flag is raised even when the assigned value is null, so Write must also test for
        // null before emitting the list.
        __isset.awardList = true;
        this._awardList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool awardList;
    }

    public ExitGameRequest() {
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
                // A fresh list is built for every occurrence of field 1, so a repeated field
                // replaces earlier contents instead of appending; a zero count leaves an empty but
                // set list.
                AwardList = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  AwardList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExitGameRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An empty list still passes this test and is written as a list header with count 0.
      if (AwardList != null && __isset.awardList) {
        field.Name = "awardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, AwardList.Count));
          foreach (int _iter4 in AwardList)
          {
            oprot.WriteI32(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExitGameRequest(");
      __sb.Append("AwardList: ");
      // StringBuilder.Append(object) uses the list's own ToString, which for List<T> gives its
      // type name rather than the elements.
      __sb.Append(AwardList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
