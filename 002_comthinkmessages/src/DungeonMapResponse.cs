/*
 * Holds one dungeon-map reply and converts it to and from a Thrift protocol stream. Each property
 * setter raises the matching flag in __isset, and that flag set decides what gets written. Read
 * fills the object through those same setters, so after decoding the flags show exactly which
 * fields arrived. Write emits only flagged fields, and for reference-typed fields only when they
 * are also non-null. The list field holds nested DungeonModelResponse records, and each record
 * reads and writes itself on the same protocol in stream order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonMapResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Stored under field ID 1; the name string written by Write keeps this same spelling.
    /// </summary>
    private string _currentDungeoNname;
    private int _currentDungeonId;
    private int _dungeonImageID;
    private System.Collections.Generic.List<DungeonModelResponse> _dungeonModelResponseList;
    private int _lastDungeonId;
    private int _nextDungeonId;

    public string CurrentDungeoNname
    {
      get
      {
        return _currentDungeoNname;
      }
      set
      {
        // The flag is raised before the value is stored, even when the value is null. A null
        // string is still left out by Write, because Write checks for null as well.
        __isset.currentDungeoNname = true;
        this._currentDungeoNname = value;
      }
    }

    public int CurrentDungeonId
    {
      get
      {
        return _currentDungeonId;
      }
      set
      {
        __isset.currentDungeonId = true;
        this._currentDungeonId = value;
      }
    }

    public int DungeonImageID
    {
      get
      {
        return _dungeonImageID;
      }
      set
      {
        __isset.dungeonImageID = true;
        this._dungeonImageID = value;
      }
    }

    public System.Collections.Generic.List<DungeonModelResponse> DungeonModelResponseList
    {
      get
      {
        return _dungeonModelResponseList;
      }
      set
      {
        __isset.dungeonModelResponseList = true;
        this._dungeonModelResponseList = value;
      }
    }

    public int LastDungeonId
    {
      get
      {
        return _lastDungeonId;
      }
      set
      {
        __isset.lastDungeonId = true;
        this._lastDungeonId = value;
      }
    }

    public int NextDungeonId
    {
      get
      {
        return _nextDungeonId;
      }
      set
      {
        __isset.nextDungeonId = true;
        this._nextDungeonId = value;
      }
    }


    /// <summary>
    /// A public, mutable flag set that starts all false. Clearing a flag by hand makes Write drop
    /// that field while the stored value stays in place.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool currentDungeoNname;
      public bool currentDungeonId;
      public bool dungeonImageID;
      public bool dungeonModelResponseList;
      public bool lastDungeonId;
      public bool nextDungeonId;
    }

    /// <summary>
    /// Nothing is flagged after construction, so writing a fresh instance emits only the stop
    /// marker.
    /// </summary>
    public DungeonMapResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Reads field headers one at a time until the Stop marker. Fields may arrive in any order,
      // and each header is matched on its ID.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop header carries no ID or value, so the loop must end before the switch looks at
        // the ID.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The type is checked before the value is read. On a mismatch the value is skipped, so
            // both the property and its flag keep their earlier state.
            if (field.Type == Thrift.Protocol.TType.String) {
              CurrentDungeoNname = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurrentDungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one. Reading into a reused instance therefore
                // does not append to old elements.
                DungeonModelResponseList = new System.Collections.Generic.List<DungeonModelResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header. For example, a count of 3 leads to
                // three nested Read calls, consumed in stream order.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DungeonModelResponse _elem3;
                  _elem3 = new DungeonModelResponse();
                  _elem3.Read(iprot);
                  DungeonModelResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastDungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NextDungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field IDs outside 1 to 6 are skipped whole, so a stream carrying extra fields still
          // decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, whether matched or skipped, is closed before the next header is read, which
        // keeps the protocol's position consistent.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonMapResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused. Each block sets Name, Type and ID again before calling
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (CurrentDungeoNname != null && __isset.currentDungeoNname) {
        field.Name = "currentDungeoNname";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrentDungeoNname);
        oprot.WriteFieldEnd();
      }
      // Integer fields are written whenever they are flagged, even when the value is 0. An
      // unflagged field is left out even when it holds a non-zero value.
      if (__isset.currentDungeonId) {
        field.Name = "currentDungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentDungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonImageID) {
        field.Name = "dungeonImageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonImageID);
        oprot.WriteFieldEnd();
      }
      // The list is written only when it is both flagged and non-null; an empty but flagged list
      // is still written, with a count of 0.
      if (DungeonModelResponseList != null && __isset.dungeonModelResponseList) {
        field.Name = "dungeonModelResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current count. Changing the list during
          // the foreach below would throw InvalidOperationException.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DungeonModelResponseList.Count));
          foreach (DungeonModelResponse _iter4 in DungeonModelResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.lastDungeonId) {
        field.Name = "lastDungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastDungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextDungeonId) {
        field.Name = "nextDungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextDungeonId);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reading loop on the other side, so it must come after the
      // last field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether or not it is flagged, so unset integers show as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonMapResponse(");
      __sb.Append("CurrentDungeoNname: ");
      __sb.Append(CurrentDungeoNname);
      __sb.Append(",CurrentDungeonId: ");
      __sb.Append(CurrentDungeonId);
      __sb.Append(",DungeonImageID: ");
      __sb.Append(DungeonImageID);
      __sb.Append(",DungeonModelResponseList: ");
      // Appending a List uses List's own ToString, which gives the type name rather than the
      // elements. A null list appends nothing.
      __sb.Append(DungeonModelResponseList);
      __sb.Append(",LastDungeonId: ");
      __sb.Append(LastDungeonId);
      __sb.Append(",NextDungeonId: ");
      __sb.Append(NextDungeonId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
