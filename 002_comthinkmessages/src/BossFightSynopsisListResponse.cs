/*
 * Bundles a list of BossFightSynopsisResponse entries (ID 1) with one BossFightMenuResponse (ID 2)
 * as a Thrift struct. Reading and writing are delegated to the nested types. Read builds a new
 * list and lets each element read itself, and it creates the menu object before calling its Read.
 * Write emits a list header with the count, then each element, then the nested struct. Both fields
 * are references, so Write sends each only when it is flagged in __isset and also non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightSynopsisListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<BossFightSynopsisResponse> _synopsisList;
    private BossFightMenuResponse _bossResponse;

    public System.Collections.Generic.List<BossFightSynopsisResponse> SynopsisList
    {
      get
      {
        return _synopsisList;
      }
      set
      {
        __isset.synopsisList = true;
        this._synopsisList = value;
      }
    }

    public BossFightMenuResponse BossResponse
    {
      get
      {
        return _bossResponse;
      }
      set
      {
        __isset.bossResponse = true;
        this._bossResponse = value;
      }
    }


    /// <summary>
    /// Each flag is raised by its setter, including when null is assigned; Write still needs a
    /// non-null value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool synopsisList;
      public bool bossResponse;
    }

    public BossFightSynopsisListResponse() {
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
                // A new list replaces any previous one. With a header count of 0, the list is
                // empty but still flagged.
                SynopsisList = new System.Collections.Generic.List<BossFightSynopsisResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  BossFightSynopsisResponse _elem3;
                  _elem3 = new BossFightSynopsisResponse();
                  // Each synopsis reads its own nested structs in turn, so the whole tree is
                  // consumed from one protocol stream in order.
                  _elem3.Read(iprot);
                  SynopsisList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The object is created and assigned before reading, so the flag is already raised
              // if its Read then fails partway.
              BossResponse = new BossFightMenuResponse();
              BossResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightSynopsisListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (SynopsisList != null && __isset.synopsisList) {
        field.Name = "synopsisList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The count comes from the list before iterating. Elements must be non-null, because
          // Write is called on each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, SynopsisList.Count));
          foreach (BossFightSynopsisResponse _iter4 in SynopsisList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // A null or unflagged menu is left out entirely, and a reader then keeps whatever
      // BossResponse it already had.
      if (BossResponse != null && __isset.bossResponse) {
        field.Name = "bossResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        BossResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightSynopsisListResponse(");
      __sb.Append("SynopsisList: ");
      __sb.Append(SynopsisList);
      __sb.Append(",BossResponse: ");
      // A null nested struct prints as <null>. The list is passed to Append as a single object, so
      // its elements' ToString is not called.
      __sb.Append(BossResponse== null ? "<null>" : BossResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
