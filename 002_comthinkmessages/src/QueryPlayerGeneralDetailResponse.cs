/*
 * Holds one record, keyed by GeneralId and User_id, that bundles a nested GeneralResponse, two
 * lists of bag records and two comparison records, and moves it to and from the Thrift wire
 * format. Setters raise the matching __isset flag. Read fills the object through those setters,
 * and Write emits only flagged fields, with non-null checks on every reference field. Nested
 * structs and list elements read and write themselves, so this type only frames them with field
 * and list headers. QueryPlayerDetailResponse carries a list of these records in its field 12.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QueryPlayerGeneralDetailResponse : Thrift.Protocol.TBase
  {
    private int _generalId;
    private int _user_id;
    private GeneralResponse _general;
    private System.Collections.Generic.List<OrdnanceBagResponse> _playerOrdnanceBag;
    private System.Collections.Generic.List<BagResponse> _equipmentOnBody;
    private PlayerCompareResponse _playerCompareResponse;
    private PlayerCompare2Response _playerCompare2Response;

    public int GeneralId
    {
      get
      {
        return _generalId;
      }
      set
      {
        __isset.generalId = true;
        this._generalId = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public GeneralResponse General
    {
      get
      {
        return _general;
      }
      set
      {
        __isset.general = true;
        this._general = value;
      }
    }

    public System.Collections.Generic.List<OrdnanceBagResponse> PlayerOrdnanceBag
    {
      get
      {
        return _playerOrdnanceBag;
      }
      set
      {
        // This flag is spelled PlayerOrdnanceBag with a capital P, unlike the other flags, so code
        // that sets or clears flags by hand must use that exact spelling.
        __isset.PlayerOrdnanceBag = true;
        this._playerOrdnanceBag = value;
      }
    }

    public System.Collections.Generic.List<BagResponse> EquipmentOnBody
    {
      get
      {
        return _equipmentOnBody;
      }
      set
      {
        __isset.equipmentOnBody = true;
        this._equipmentOnBody = value;
      }
    }

    public PlayerCompareResponse PlayerCompareResponse
    {
      get
      {
        return _playerCompareResponse;
      }
      set
      {
        __isset.playerCompareResponse = true;
        this._playerCompareResponse = value;
      }
    }

    public PlayerCompare2Response PlayerCompare2Response
    {
      get
      {
        return _playerCompare2Response;
      }
      set
      {
        __isset.playerCompare2Response = true;
        this._playerCompare2Response = value;
      }
    }


    /// <summary>
    /// This is a public field, so flags can be raised or cleared in place. Clearing general, for
    /// instance, makes Write leave out field 3 even while General is non-null.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool generalId;
      public bool user_id;
      public bool general;
      public bool PlayerOrdnanceBag;
      public bool equipmentOnBody;
      public bool playerCompareResponse;
      public bool playerCompare2Response;
    }

    public QueryPlayerGeneralDetailResponse() {
    }

    /// <summary>
    /// Loops over incoming fields in any order until Stop. Fields not present keep their earlier
    /// values and flags, so a reused instance may carry over data from a previous Read.
    /// </summary>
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
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new object is assigned before its Read runs. If that nested Read throws, the
              // flag is already raised and General holds the partly filled object.
              General = new GeneralResponse();
              General.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each list field gets a new list, replacing any earlier one. With a header count
                // of 2, two OrdnanceBagResponse objects each read their own struct in order before
                // ReadListEnd.
                PlayerOrdnanceBag = new System.Collections.Generic.List<OrdnanceBagResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  OrdnanceBagResponse _elem3;
                  _elem3 = new OrdnanceBagResponse();
                  _elem3.Read(iprot);
                  PlayerOrdnanceBag.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                EquipmentOnBody = new System.Collections.Generic.List<BagResponse>();
                // Follows the same pattern as field 4 with BagResponse elements. A count of 0
                // leaves an empty, non-null list and raises the flag.
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  BagResponse _elem6;
                  _elem6 = new BagResponse();
                  _elem6.Read(iprot);
                  EquipmentOnBody.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Field 6 is accepted only as a Struct. Any other wire type is skipped, and
            // PlayerCompareResponse stays null with its flag false.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PlayerCompareResponse = new PlayerCompareResponse();
              PlayerCompareResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PlayerCompare2Response = new PlayerCompare2Response();
              PlayerCompare2Response.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs are skipped by type, so input carrying extra fields is still read
            // to its Stop marker.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields 1 to 7 in ascending order. The two ints need only their flags, while the
    /// struct and list fields also need a non-null value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QueryPlayerGeneralDetailResponse");
      oprot.WriteStructBegin(struc);
      // This TField is shared by every block, so Name, Type and ID must all be set before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (General != null && __isset.general) {
        field.Name = "general";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        General.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerOrdnanceBag != null && __isset.PlayerOrdnanceBag) {
        field.Name = "PlayerOrdnanceBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The list header takes Count now, and the loop writes each element's own struct. The
          // number written matches the header, since a change to the list mid-loop makes the
          // enumerator throw.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerOrdnanceBag.Count));
          foreach (OrdnanceBagResponse _iter7 in PlayerOrdnanceBag)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EquipmentOnBody != null && __isset.equipmentOnBody) {
        field.Name = "equipmentOnBody";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, EquipmentOnBody.Count));
          foreach (BagResponse _iter8 in EquipmentOnBody)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PlayerCompareResponse != null && __isset.playerCompareResponse) {
        field.Name = "playerCompareResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        PlayerCompareResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PlayerCompare2Response != null && __isset.playerCompare2Response) {
        field.Name = "playerCompare2Response";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        PlayerCompare2Response.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field loop in the peer's Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Nested records are guarded so they print &lt;null&gt;. The two lists are appended as
    /// objects, so they print List's own ToString rather than their elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QueryPlayerGeneralDetailResponse(");
      __sb.Append("GeneralId: ");
      __sb.Append(GeneralId);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",General: ");
      __sb.Append(General== null ? "<null>" : General.ToString());
      __sb.Append(",PlayerOrdnanceBag: ");
      __sb.Append(PlayerOrdnanceBag);
      __sb.Append(",EquipmentOnBody: ");
      __sb.Append(EquipmentOnBody);
      __sb.Append(",PlayerCompareResponse: ");
      __sb.Append(PlayerCompareResponse== null ? "<null>" : PlayerCompareResponse.ToString());
      __sb.Append(",PlayerCompare2Response: ");
      __sb.Append(PlayerCompare2Response== null ? "<null>" : PlayerCompare2Response.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
