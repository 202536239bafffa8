/*
 * Holds one Thrift struct made of a counter, two lists of nested structs, one nested
 * KingsMoBaiResponse, a byte, an int and a string, and moves it to and from a Thrift protocol.
 * Each property setter raises its own flag in __isset. Write emits only the fields whose flag is
 * raised, and for reference fields only when the value is also non-null. Read fills fields through
 * those same setters, so whatever it receives counts as present and is written again on the next
 * Write. Nested values serialize themselves through their own Read and Write, in the same stream
 * and at the same position.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class KingsFightResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start as 0, false or null and stay so until a setter or Read assigns them.
    /// Only the setters raise the matching __isset flag, so assigning a backing field directly
    /// would leave that value out of Write.
    /// </summary>
    private int _fight_propress;
    private System.Collections.Generic.List<KingsFightLogResponse> _kingsFightLogList;
    private System.Collections.Generic.List<KingsResponse> _kingsList;
    private KingsMoBaiResponse _kingsMoBaiResponse;
    private byte _kings_fight_type;
    private int _resType;
    private string _title;

    public int Fight_propress
    {
      get
      {
        return _fight_propress;
      }
      set
      {
        // The flag is raised whatever the value, so setting Fight_propress to 0 still puts a 0 on
        // the wire, because Write tests the flag and not the value.
        __isset.fight_propress = true;
        this._fight_propress = value;
      }
    }

    public System.Collections.Generic.List<KingsFightLogResponse> KingsFightLogList
    {
      get
      {
        return _kingsFightLogList;
      }
      set
      {
        // Assigning null raises the flag too, but Write also checks for null, so a null list is
        // left out and is never written as an empty list.
        __isset.kingsFightLogList = true;
        this._kingsFightLogList = value;
      }
    }

    public System.Collections.Generic.List<KingsResponse> KingsList
    {
      get
      {
        return _kingsList;
      }
      set
      {
        __isset.kingsList = true;
        this._kingsList = value;
      }
    }

    public KingsMoBaiResponse KingsMoBaiResponse
    {
      get
      {
        return _kingsMoBaiResponse;
      }
      set
      {
        __isset.kingsMoBaiResponse = true;
        this._kingsMoBaiResponse = value;
      }
    }

    public byte Kings_fight_type
    {
      get
      {
        return _kings_fight_type;
      }
      set
      {
        __isset.kings_fight_type = true;
        this._kings_fight_type = value;
      }
    }

    public int ResType
    {
      get
      {
        return _resType;
      }
      set
      {
        __isset.resType = true;
        this._resType = value;
      }
    }

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        __isset.title = true;
        this._title = value;
      }
    }


    /// <summary>
    /// A public struct stored by value inside this object, which the setters change in place. A
    /// caller can clear a flag here to drop a field from the next Write, and Read never clears one.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fight_propress;
      public bool kingsFightLogList;
      public bool kingsList;
      public bool kingsMoBaiResponse;
      public bool kings_fight_type;
      public bool resType;
      public bool title;
    }

    public KingsFightResponse() {
    }

    /// <summary>
    /// Reads field headers until the Stop marker and dispatches on each one. Nothing is reset
    /// first, so a field absent from the input keeps its earlier value and flag. Reusing one object
    /// for a second Read can therefore carry old values over.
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
        // A known ID whose wire type differs from the expected one is skipped, and the property
        // and its flag stay untouched. An unknown ID is consumed by Skip, so input with extra
        // fields still parses.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_propress = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so elements never pile onto a list from a
                // previous read. With a header count of 0 the result is an empty list with its
                // flag set, not null.
                KingsFightLogList = new System.Collections.Generic.List<KingsFightLogResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  KingsFightLogResponse _elem3;
                  _elem3 = new KingsFightLogResponse();
                  // Each element reads its whole nested struct from the shared stream before the
                  // next one starts, so the elements must be read in order and fully.
                  _elem3.Read(iprot);
                  KingsFightLogList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                KingsList = new System.Collections.Generic.List<KingsResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  KingsResponse _elem6;
                  _elem6 = new KingsResponse();
                  _elem6.Read(iprot);
                  KingsList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              KingsMoBaiResponse = new KingsMoBaiResponse();
              KingsMoBaiResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Kings_fight_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ResType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Title = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs for every field, skipped or not, which keeps begin and end calls
        // paired for protocols that track nesting.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the flagged fields in ID order 1 to 7, then Stop. For example, a new object with only
    /// ResType = 3 and Title = "x" set writes field 6 as I32 3, then field 7 as a string, then
    /// Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightResponse");
      oprot.WriteStructBegin(struc);
      // One TField value serves every field, and each block overwrites its Name, Type and ID
      // before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.fight_propress) {
        field.Name = "fight_propress";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_propress);
        oprot.WriteFieldEnd();
      }
      if (KingsFightLogList != null && __isset.kingsFightLogList) {
        field.Name = "kingsFightLogList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header carries element type Struct and the count taken at this moment. The list
          // must not change while the loop writes, or the count would no longer match the elements
          // that follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KingsFightLogList.Count));
          foreach (KingsFightLogResponse _iter7 in KingsFightLogList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (KingsList != null && __isset.kingsList) {
        field.Name = "kingsList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, KingsList.Count));
          foreach (KingsResponse _iter8 in KingsList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (KingsMoBaiResponse != null && __isset.kingsMoBaiResponse) {
        field.Name = "kingsMoBaiResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        KingsMoBaiResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.kings_fight_type) {
        field.Name = "kings_fight_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Kings_fight_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.resType) {
        field.Name = "resType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ResType);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the loop in Read, so it has to come after the last field and
      // before WriteStructEnd.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Ignores the __isset flags, so unset values print as their defaults. The lists go through
    /// Append(object), which prints the list's own ToString rather than its elements, and a null
    /// Title appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("KingsFightResponse(");
      __sb.Append("Fight_propress: ");
      __sb.Append(Fight_propress);
      __sb.Append(",KingsFightLogList: ");
      __sb.Append(KingsFightLogList);
      __sb.Append(",KingsList: ");
      __sb.Append(KingsList);
      __sb.Append(",KingsMoBaiResponse: ");
      __sb.Append(KingsMoBaiResponse== null ? "<null>" : KingsMoBaiResponse.ToString());
      __sb.Append(",Kings_fight_type: ");
      __sb.Append(Kings_fight_type);
      __sb.Append(",ResType: ");
      __sb.Append(ResType);
      __sb.Append(",Title: ");
      __sb.Append(Title);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
