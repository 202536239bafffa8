/*
 * Carries a two-level list of EquipWashTroughResponse structs as Thrift field 1. Setting
 * WashDataList marks it present, and Write sends it only when it is both marked and non-null. On
 * the wire it is an outer list header with element type List, then, for each inner list, a header
 * with element type Struct followed by each element's own Write. Read mirrors that nesting: it
 * builds fresh lists and lets each EquipWashTroughResponse read itself from the same protocol
 * before moving on.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class InEquipmentBatchWashResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<System.Collections.Generic.List<EquipWashTroughResponse>> _washDataList;

    public System.Collections.Generic.List<System.Collections.Generic.List<EquipWashTroughResponse>> WashDataList
    {
      get
      {
        return _washDataList;
      }
      set
      {
        __isset.washDataList = true;
        this._washDataList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool washDataList;
    }

    public InEquipmentBatchWashResponse() {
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
                // A new outer list replaces any earlier one, so a read never appends to a list
                // this instance already holds.
                WashDataList = new System.Collections.Generic.List<System.Collections.Generic.List<EquipWashTroughResponse>>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count from the list header drives the loop. A header of 0 gives an empty
                // list that is not null, and Write will send it back as an empty list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  System.Collections.Generic.List<EquipWashTroughResponse> _elem3;
                  {
                    _elem3 = new System.Collections.Generic.List<EquipWashTroughResponse>();
                    Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                    for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                    {
                      EquipWashTroughResponse _elem6;
                      _elem6 = new EquipWashTroughResponse();
                      _elem6.Read(iprot);
                      _elem3.Add(_elem6);
                    }
                    // Each inner ReadListEnd must pair with its own ReadListBegin before the next
                    // inner list starts, otherwise the nesting falls out of step with the writer.
                    iprot.ReadListEnd();
                  }
                  WashDataList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InEquipmentBatchWashResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (WashDataList != null && __isset.washDataList) {
        field.Name = "washDataList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The outer header declares List as its element type and gives the outer count. For
          // example, inner lists of sizes 2, 0 and 1 are written as outer count 3, then inner
          // headers of 2, 0 and 1 with their structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.List, WashDataList.Count));
          foreach (System.Collections.Generic.List<EquipWashTroughResponse> _iter7 in WashDataList)
          {
            {
              // Each inner list is read for its Count and then iterated, so every inner list, and
              // every element in it, must be non-null when Write runs.
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, _iter7.Count));
              foreach (EquipWashTroughResponse _iter8 in _iter7)
              {
                _iter8.Write(oprot);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("InEquipmentBatchWashResponse(");
      __sb.Append("WashDataList: ");
      // Appending the list as an object uses List's ToString, which gives its type name rather
      // than its elements; a null list appends nothing.
      __sb.Append(WashDataList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
