/*
 * Bundles a list of fight-data entries with two nested player structs and moves them over a Thrift
 * protocol. Read creates each nested object itself and lets that object read its own fields from
 * the same stream. Write hands each nested object the same protocol in turn, so the nested types'
 * Read and Write must consume and produce exactly their own struct. Presence is tracked in __isset
 * by the setters, and Write requires both a set flag and a non-null value.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanfightPlayerToWayResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanFightSimpleFightDataResponse> _simpleFightDataList;
    private ClanFightPlayerSelfResponse _clanFightPlayerSelfResponse;
    private ClanFightPlayerMoveResponse _clanFightPlayerMoveResponse;

    public System.Collections.Generic.List<ClanFightSimpleFightDataResponse> SimpleFightDataList
    {
      get
      {
        return _simpleFightDataList;
      }
      set
      {
        __isset.simpleFightDataList = true;
        // The list is stored by reference, not copied, so later changes the caller makes to that
        // list are what Write sends.
        this._simpleFightDataList = value;
      }
    }

    public ClanFightPlayerSelfResponse ClanFightPlayerSelfResponse
    {
      get
      {
        return _clanFightPlayerSelfResponse;
      }
      set
      {
        __isset.clanFightPlayerSelfResponse = true;
        this._clanFightPlayerSelfResponse = value;
      }
    }

    public ClanFightPlayerMoveResponse ClanFightPlayerMoveResponse
    {
      get
      {
        return _clanFightPlayerMoveResponse;
      }
      set
      {
        __isset.clanFightPlayerMoveResponse = true;
        this._clanFightPlayerMoveResponse = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool simpleFightDataList;
      public bool clanFightPlayerSelfResponse;
      public bool clanFightPlayerMoveResponse;
    }

    public ClanfightPlayerToWayResponse() {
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
                // A new list replaces any earlier one each time field 1 is read, so entries are
                // never appended to a list left from a previous Read.
                SimpleFightDataList = new System.Collections.Generic.List<ClanFightSimpleFightDataResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header, and each element is decoded in
                // place by its own Read, so entries keep their stream order.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightSimpleFightDataResponse _elem3;
                  _elem3 = new ClanFightSimpleFightDataResponse();
                  _elem3.Read(iprot);
                  SimpleFightDataList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new object is assigned through the property, which sets its flag, before its
              // contents are read; if the nested Read throws, the property keeps a partly filled
              // object.
              ClanFightPlayerSelfResponse = new ClanFightPlayerSelfResponse();
              ClanFightPlayerSelfResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ClanFightPlayerMoveResponse = new ClanFightPlayerMoveResponse();
              ClanFightPlayerMoveResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanfightPlayerToWayResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (SimpleFightDataList != null && __isset.simpleFightDataList) {
        field.Name = "simpleFightDataList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count. Every element must be
          // non-null, because each element's Write is called on it directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, SimpleFightDataList.Count));
          foreach (ClanFightSimpleFightDataResponse _iter4 in SimpleFightDataList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ClanFightPlayerSelfResponse != null && __isset.clanFightPlayerSelfResponse) {
        field.Name = "clanFightPlayerSelfResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        ClanFightPlayerSelfResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ClanFightPlayerMoveResponse != null && __isset.clanFightPlayerMoveResponse) {
        field.Name = "clanFightPlayerMoveResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        ClanFightPlayerMoveResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanfightPlayerToWayResponse(");
      __sb.Append("SimpleFightDataList: ");
      // The list object itself is appended, which gives List's own ToString text (its type name)
      // rather than the entries. The nested structs are printed through their own ToString, with
      // <null> for a missing one.
      __sb.Append(SimpleFightDataList);
      __sb.Append(",ClanFightPlayerSelfResponse: ");
      __sb.Append(ClanFightPlayerSelfResponse== null ? "<null>" : ClanFightPlayerSelfResponse.ToString());
      __sb.Append(",ClanFightPlayerMoveResponse: ");
      __sb.Append(ClanFightPlayerMoveResponse== null ? "<null>" : ClanFightPlayerMoveResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
