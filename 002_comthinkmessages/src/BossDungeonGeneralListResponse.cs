/*
 * Carries one list-style response over a Thrift protocol: scalar ids and names, a gold amount, an
 * image id, a drop text and a list of BossDungeonGeneralResponse entries. Every property setter
 * raises a matching flag in __isset. Write emits only flagged fields, and reference fields must
 * also be non-null, so what goes on the wire follows what was assigned, not what the values are.
 * Read walks tagged fields until the stop marker and sets properties through the same setters, so
 * the flags mirror what arrived. It hands each list element to BossDungeonGeneralResponse.Read on
 * the same protocol. Field IDs 1 to 11 must match in Read and Write for a round trip to work.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossDungeonGeneralListResponse : Thrift.Protocol.TBase
  {
    private string _dropContent;
    private int _dungeonId;
    private int _currentDungeonMapId;
    private int _lastDungeonMapId;
    private int _nextDungeonMapId;
    private string _currentDungeonMapName;
    private int _refeshGold;
    /// <summary>
    /// Stays null until assigned or filled by Read. Write skips it while null even if its flag is
    /// set, and an empty list is still written as a zero-length list.
    /// </summary>
    private System.Collections.Generic.List<BossDungeonGeneralResponse> _bossDungeonGeneralResponseList;
    private int _cg_image_id;
    private string _lastDungeonMapName;
    private string _nextDungeonMapName;

    /// <summary>
    /// Each setter here and below stores the value and raises its __isset flag. Getters never check
    /// the flag, so an unset int reads as 0 and an unset string as null.
    /// </summary>
    public string DropContent
    {
      get
      {
        return _dropContent;
      }
      set
      {
        __isset.dropContent = true;
        this._dropContent = value;
      }
    }

    public int DungeonId
    {
      get
      {
        return _dungeonId;
      }
      set
      {
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    public int CurrentDungeonMapId
    {
      get
      {
        return _currentDungeonMapId;
      }
      set
      {
        __isset.currentDungeonMapId = true;
        this._currentDungeonMapId = value;
      }
    }

    public int LastDungeonMapId
    {
      get
      {
        return _lastDungeonMapId;
      }
      set
      {
        __isset.lastDungeonMapId = true;
        this._lastDungeonMapId = value;
      }
    }

    public int NextDungeonMapId
    {
      get
      {
        return _nextDungeonMapId;
      }
      set
      {
        __isset.nextDungeonMapId = true;
        this._nextDungeonMapId = value;
      }
    }

    public string CurrentDungeonMapName
    {
      get
      {
        return _currentDungeonMapName;
      }
      set
      {
        __isset.currentDungeonMapName = true;
        this._currentDungeonMapName = value;
      }
    }

    /// <summary>
    /// Read matches this field by ID 7 and type I32, not by the name refeshGold that Write attaches
    /// to it.
    /// </summary>
    public int RefeshGold
    {
      get
      {
        return _refeshGold;
      }
      set
      {
        __isset.refeshGold = true;
        this._refeshGold = value;
      }
    }

    /// <summary>
    /// The setter keeps the caller's list reference, so elements added to that list later are still
    /// written by Write. Assigning null sets the flag, but Write then leaves out field 8.
    /// </summary>
    public System.Collections.Generic.List<BossDungeonGeneralResponse> BossDungeonGeneralResponseList
    {
      get
      {
        return _bossDungeonGeneralResponseList;
      }
      set
      {
        __isset.bossDungeonGeneralResponseList = true;
        this._bossDungeonGeneralResponseList = value;
      }
    }

    public int Cg_image_id
    {
      get
      {
        return _cg_image_id;
      }
      set
      {
        __isset.cg_image_id = true;
        this._cg_image_id = value;
      }
    }

    public string LastDungeonMapName
    {
      get
      {
        return _lastDungeonMapName;
      }
      set
      {
        __isset.lastDungeonMapName = true;
        this._lastDungeonMapName = value;
      }
    }

    public string NextDungeonMapName
    {
      get
      {
        return _nextDungeonMapName;
      }
      set
      {
        __isset.nextDungeonMapName = true;
        this._nextDungeonMapName = value;
      }
    }


    /// <summary>
    /// A public value type, so all flags start false. Code can clear one directly to keep that
    /// field out of Write without touching the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dropContent;
      public bool dungeonId;
      public bool currentDungeonMapId;
      public bool lastDungeonMapId;
      public bool nextDungeonMapId;
      public bool currentDungeonMapName;
      public bool refeshGold;
      public bool bossDungeonGeneralResponseList;
      public bool cg_image_id;
      public bool lastDungeonMapName;
      public bool nextDungeonMapName;
    }

    /// <summary>
    /// Leaves every flag false, so Write on a fresh instance emits only the stop marker until
    /// properties are assigned.
    /// </summary>
    public BossDungeonGeneralListResponse() {
    }

    /// <summary>
    /// Fills this instance from the protocol's current struct. Fields absent from the stream keep
    /// whatever values and flags they already had, so reading into a reused instance mixes old and
    /// new data.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each loop turn reads one field header. A Stop type ends the struct, so the sender must
        // close it with WriteFieldStop, as Write below does.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Matching is by numeric ID. A known ID that arrives with an unexpected type is skipped
        // rather than read, leaving that property and its flag unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              DropContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurrentDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NextDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              CurrentDungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RefeshGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one instead of appending to it.
                BossDungeonGeneralResponseList = new System.Collections.Generic.List<BossDungeonGeneralResponse>();
                // The list header gives the element count. With Count 3 the loop builds three
                // entries, and each reads its own nested struct from the same protocol before the
                // next one starts.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  BossDungeonGeneralResponse _elem3;
                  _elem3 = new BossDungeonGeneralResponse();
                  _elem3.Read(iprot);
                  BossDungeonGeneralResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cg_image_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              LastDungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              NextDungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a sender with extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each flagged field in ascending ID order, then the stop
    /// marker that ends the receiver's Read loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossDungeonGeneralListResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Name, Type and ID are all overwritten before each
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Reference fields need both a non-null value and the flag, so a string set to null is
      // flagged yet not written.
      if (DropContent != null && __isset.dropContent) {
        field.Name = "dropContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DropContent);
        oprot.WriteFieldEnd();
      }
      // Value fields depend only on the flag, so an assigned 0 is still sent while an unassigned
      // one is not.
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentDungeonMapId) {
        field.Name = "currentDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentDungeonMapId);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastDungeonMapId) {
        field.Name = "lastDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastDungeonMapId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextDungeonMapId) {
        field.Name = "nextDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextDungeonMapId);
        oprot.WriteFieldEnd();
      }
      if (CurrentDungeonMapName != null && __isset.currentDungeonMapName) {
        field.Name = "currentDungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrentDungeonMapName);
        oprot.WriteFieldEnd();
      }
      if (__isset.refeshGold) {
        field.Name = "refeshGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefeshGold);
        oprot.WriteFieldEnd();
      }
      if (BossDungeonGeneralResponseList != null && __isset.bossDungeonGeneralResponseList) {
        field.Name = "bossDungeonGeneralResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements and the current Count. Each element then
          // writes its own struct, so every entry must be non-null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BossDungeonGeneralResponseList.Count));
          foreach (BossDungeonGeneralResponse _iter4 in BossDungeonGeneralResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.cg_image_id) {
        field.Name = "cg_image_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cg_image_id);
        oprot.WriteFieldEnd();
      }
      if (LastDungeonMapName != null && __isset.lastDungeonMapName) {
        field.Name = "lastDungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LastDungeonMapName);
        oprot.WriteFieldEnd();
      }
      if (NextDungeonMapName != null && __isset.nextDungeonMapName) {
        field.Name = "nextDungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NextDungeonMapName);
        oprot.WriteFieldEnd();
      }
      // Without this stop marker the receiving Read would keep reading field headers past the end
      // of the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every property regardless of its flag. Null strings append nothing, and the list is
    /// appended through the list's own ToString rather than element by element.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossDungeonGeneralListResponse(");
      __sb.Append("DropContent: ");
      __sb.Append(DropContent);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",CurrentDungeonMapId: ");
      __sb.Append(CurrentDungeonMapId);
      __sb.Append(",LastDungeonMapId: ");
      __sb.Append(LastDungeonMapId);
      __sb.Append(",NextDungeonMapId: ");
      __sb.Append(NextDungeonMapId);
      __sb.Append(",CurrentDungeonMapName: ");
      __sb.Append(CurrentDungeonMapName);
      __sb.Append(",RefeshGold: ");
      __sb.Append(RefeshGold);
      __sb.Append(",BossDungeonGeneralResponseList: ");
      __sb.Append(BossDungeonGeneralResponseList);
      __sb.Append(",Cg_image_id: ");
      __sb.Append(Cg_image_id);
      __sb.Append(",LastDungeonMapName: ");
      __sb.Append(LastDungeonMapName);
      __sb.Append(",NextDungeonMapName: ");
      __sb.Append(NextDungeonMapName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
