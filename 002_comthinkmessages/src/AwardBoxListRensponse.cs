/*
 * Wraps a list of AwardBoxRensponse records for the Thrift wire format as field 1. Each element's
 * Read and Write handle that element's encoding. Assigning the list property flags it in __isset.
 * Write emits the list only when it is flagged and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AwardBoxListRensponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<AwardBoxRensponse> _awardBoxRensponseList;

    public System.Collections.Generic.List<AwardBoxRensponse> AwardBoxRensponseList
    {
      get
      {
        return _awardBoxRensponseList;
      }
      set
      {
        __isset.awardBoxRensponseList = true;
        this._awardBoxRensponseList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool awardBoxRensponseList;
    }

    public AwardBoxListRensponse() {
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
                // Field 1 replaces any earlier list each time it arrives. The new list is created
                // even when the count is zero, so an empty list on the wire decodes to an empty
                // list, not null.
                AwardBoxRensponseList = new System.Collections.Generic.List<AwardBoxRensponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop count comes from the list header. Each element's Read consumes one
                // nested struct up to that struct's own Stop marker, which keeps the stream
                // aligned for the next element.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  AwardBoxRensponse _elem3;
                  _elem3 = new AwardBoxRensponse();
                  _elem3.Read(iprot);
                  AwardBoxRensponseList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardBoxListRensponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AwardBoxRensponseList != null && __isset.awardBoxRensponseList) {
        field.Name = "awardBoxRensponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count, so the list must not change
          // while it is written. Every element must be non-null, because its Write is called
          // directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AwardBoxRensponseList.Count));
          foreach (AwardBoxRensponse _iter4 in AwardBoxRensponseList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AwardBoxListRensponse(");
      __sb.Append("AwardBoxRensponseList: ");
      // Append(object) calls List<T>.ToString, which returns the list's type name rather than its
      // elements.
      __sb.Append(AwardBoxRensponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
