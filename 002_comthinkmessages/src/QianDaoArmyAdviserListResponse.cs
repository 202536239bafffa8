/*
 * Carries a list of ArmyAdviserResponse records across a Thrift protocol. Read rebuilds the list
 * from field 1, and Write sends it back as field 1. The Isset flags record whether the list was
 * assigned, so an unassigned list is left out of the output. Each element encodes and decodes
 * itself through ArmyAdviserResponse.Read and Write, so this type only frames the list header,
 * element count and end marker around those calls.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QianDaoArmyAdviserListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ArmyAdviserResponse> _armyAdviserList;

    public System.Collections.Generic.List<ArmyAdviserResponse> ArmyAdviserList
    {
      get
      {
        return _armyAdviserList;
      }
      set
      {
        // The flag is raised even when value is null. Write still leaves the field out in that
        // case, because it checks for null as well as the flag.
        __isset.armyAdviserList = true;
        this._armyAdviserList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool armyAdviserList;
    }

    public QianDaoArmyAdviserListResponse() {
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
                // A fresh list replaces any earlier one, so when field 1 appears twice only the
                // last list is kept. If an element fails to decode, the partly filled list stays
                // assigned and its flag stays set.
                ArmyAdviserList = new System.Collections.Generic.List<ArmyAdviserResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ArmyAdviserResponse _elem3;
                  _elem3 = new ArmyAdviserResponse();
                  _elem3.Read(iprot);
                  ArmyAdviserList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 that arrives as any type other than a list is skipped, not rejected, so
              // ArmyAdviserList keeps whatever it held before.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QianDaoArmyAdviserListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks are needed. An assigned null would fail at Count, and an unassigned list is
      // left out so the reader keeps its own default.
      if (ArmyAdviserList != null && __isset.armyAdviserList) {
        field.Name = "armyAdviserList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ArmyAdviserList.Count));
          foreach (ArmyAdviserResponse _iter4 in ArmyAdviserList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QianDaoArmyAdviserListResponse(");
      __sb.Append("ArmyAdviserList: ");
      __sb.Append(ArmyAdviserList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
