/*
 * Carries a dungeon's map ID and name, an award-box struct and a list of general entries, and
 * reads and writes them as one Thrift struct. Setters flag each field in __isset; Read goes
 * through the setters, and Write emits only flagged fields. The nested award box and each
 * DungeonGeneralResponse element are handed their own Read and Write on the same protocol.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonGeneralListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until assigned; Read creates a fresh instance for field 1 and lets it consume its own
    /// fields up to its stop marker.
    /// </summary>
    private AwardBoxListRensponse _awardBoxList;
    private System.Collections.Generic.List<DungeonGeneralResponse> _dungeonGeneralResponseList;
    private int _dungeonMapID;
    private string _dungeonName;

    public AwardBoxListRensponse AwardBoxList
    {
      get
      {
        return _awardBoxList;
      }
      set
      {
        __isset.awardBoxList = true;
        this._awardBoxList = value;
      }
    }

    public System.Collections.Generic.List<DungeonGeneralResponse> DungeonGeneralResponseList
    {
      get
      {
        return _dungeonGeneralResponseList;
      }
      set
      {
        __isset.dungeonGeneralResponseList = true;
        this._dungeonGeneralResponseList = value;
      }
    }

    public int DungeonMapID
    {
      get
      {
        return _dungeonMapID;
      }
      set
      {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
      }
    }

    public string DungeonName
    {
      get
      {
        return _dungeonName;
      }
      set
      {
        __isset.dungeonName = true;
        this._dungeonName = value;
      }
    }


    /// <summary>
    /// Flags become true through setters or Read and go false only by direct assignment; Write
    /// checks them before each field.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool awardBoxList;
      public bool dungeonGeneralResponseList;
      public bool dungeonMapID;
      public bool dungeonName;
    }

    public DungeonGeneralListResponse() {
    }

    /// <summary>
    /// Reads until a Stop field; IDs 1 to 4 with matching wire types fill properties, while
    /// mismatched types and unknown IDs are skipped. Flags set by an earlier Read stay set on a
    /// reused instance.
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new instance is assigned before its Read, so the field is flagged and the
              // property replaced even when the nested struct arrives with no fields.
              AwardBoxList = new AwardBoxListRensponse();
              AwardBoxList.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous one; an incoming count of 0 leaves an empty,
                // flagged list.
                DungeonGeneralResponseList = new System.Collections.Generic.List<DungeonGeneralResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Each element is a nested struct read in place, so the loop count from the header
                // must match what the writer sent.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DungeonGeneralResponse _elem3;
                  _elem3 = new DungeonGeneralResponse();
                  _elem3.Read(iprot);
                  DungeonGeneralResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              DungeonName = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonGeneralListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Reference fields need a non-null value as well as the flag; an award box set to null is
      // left out entirely.
      if (AwardBoxList != null && __isset.awardBoxList) {
        field.Name = "awardBoxList";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        AwardBoxList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (DungeonGeneralResponseList != null && __isset.dungeonGeneralResponseList) {
        field.Name = "dungeonGeneralResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Writes a header of element type Struct with the current count, e.g. (Struct, 2) for
          // two generals, then each element's own Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DungeonGeneralResponseList.Count));
          foreach (DungeonGeneralResponse _iter4 in DungeonGeneralResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (DungeonName != null && __isset.dungeonName) {
        field.Name = "dungeonName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DungeonName);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's loop; WriteStructEnd closes the struct opened above.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonGeneralListResponse(");
      __sb.Append("AwardBoxList: ");
      // The nested struct prints through its own ToString, or as <null> when absent; the list
      // below is appended as one object, not element by element.
      __sb.Append(AwardBoxList== null ? "<null>" : AwardBoxList.ToString());
      __sb.Append(",DungeonGeneralResponseList: ");
      __sb.Append(DungeonGeneralResponseList);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",DungeonName: ");
      __sb.Append(DungeonName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
