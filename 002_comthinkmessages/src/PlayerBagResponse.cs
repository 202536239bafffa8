/*
 * Pairs a 32-bit id with a list of BagResponse structs and serialises both through a Thrift
 * TProtocol. Setters raise __isset flags. Write emits only flagged fields, and emits the list only
 * when it is also non-null. Read rebuilds the list element by element by delegating to
 * BagResponse.Read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerBagResponse : Thrift.Protocol.TBase
  {
    private int _general_id;
    /// <summary>
    /// Null until assigned or read. A list that is flagged but null is silently left out of Write.
    /// </summary>
    private System.Collections.Generic.List<BagResponse> _bagList;

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public System.Collections.Generic.List<BagResponse> BagList
    {
      get
      {
        return _bagList;
      }
      set
      {
        __isset.bagList = true;
        this._bagList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool bagList;
    }

    public PlayerBagResponse() {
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any previous one, so a second field 2 in the stream, or a
                // reused instance, does not append to old entries.
                BagList = new System.Collections.Generic.List<BagResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header: a header of 3 reads exactly three nested
                // structs. Each BagResponse.Read must consume its own stop marker for the next
                // element to line up.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  BagResponse _elem3;
                  _elem3 = new BagResponse();
                  _elem3.Read(iprot);
                  BagList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: the flag alone would let a null list reach BagList.Count and
      // throw.
      if (BagList != null && __isset.bagList) {
        field.Name = "bagList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The element type Struct and the count are written first so the reader knows how many
          // nested structs to expect. An empty list writes a header of 0 and no elements.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BagList.Count));
          foreach (BagResponse _iter4 in BagList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerBagResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",BagList: ");
      __sb.Append(BagList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
