/*
 * Holds a response that nests the other message types as a Thrift struct under IDs 1 to 5: an int
 * total, a list of ActiveMsgResponse, a list of ActiveAwardResponse, an int response type, and one
 * single ActiveAwardResponse. Setters record each assigned member in __isset. Write sends ints
 * whenever they are flagged, and sends reference members only when they are flagged and non-null.
 * Lists and the nested struct are written and read by calling each element's own Write and Read on
 * the same protocol, so every nested class must consume exactly its own struct.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ActiveDegreeResponse : Thrift.Protocol.TBase
  {
    private int _active_degree;
    private System.Collections.Generic.List<ActiveMsgResponse> _activeMsgResponseList;
    private System.Collections.Generic.List<ActiveAwardResponse> _activeAwardList;
    private int _respType;
    private ActiveAwardResponse _activeAwardResponse;

    public int Active_degree
    {
      get
      {
        return _active_degree;
      }
      set
      {
        __isset.active_degree = true;
        this._active_degree = value;
      }
    }

    public System.Collections.Generic.List<ActiveMsgResponse> ActiveMsgResponseList
    {
      get
      {
        return _activeMsgResponseList;
      }
      set
      {
        __isset.activeMsgResponseList = true;
        this._activeMsgResponseList = value;
      }
    }

    public System.Collections.Generic.List<ActiveAwardResponse> ActiveAwardList
    {
      get
      {
        return _activeAwardList;
      }
      set
      {
        __isset.activeAwardList = true;
        this._activeAwardList = value;
      }
    }

    public int RespType
    {
      get
      {
        return _respType;
      }
      set
      {
        __isset.respType = true;
        this._respType = value;
      }
    }

    /// <summary>
    /// The property shares its type's name. Inside this class, C# resolves the name to the property
    /// or the type from context, as in new ActiveAwardResponse() in Read.
    /// </summary>
    public ActiveAwardResponse ActiveAwardResponse
    {
      get
      {
        return _activeAwardResponse;
      }
      set
      {
        __isset.ActiveAwardResponse = true;
        this._activeAwardResponse = value;
      }
    }


    /// <summary>
    /// The flags record assignment, not content. A member set to an empty list is flagged and sent
    /// with count 0, while one set to null is flagged but left out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool active_degree;
      public bool activeMsgResponseList;
      public bool activeAwardList;
      public bool respType;
      public bool ActiveAwardResponse; // capitalised: DialySceneView reads __isset.ActiveAwardResponse
    }

    public ActiveDegreeResponse() {
    }

    /// <summary>
    /// Loops over fields until Stop; any field the stream lacks keeps whatever value the instance
    /// already held.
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
              Active_degree = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A fresh list replaces any earlier one, and the header's Count then drives the loop.
            // For a header of 2, two ActiveMsgResponse objects each read their own struct in turn.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ActiveMsgResponseList = new System.Collections.Generic.List<ActiveMsgResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ActiveMsgResponse _elem3;
                  _elem3 = new ActiveMsgResponse();
                  _elem3.Read(iprot);
                  ActiveMsgResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // The award list is read the same way, and each ActiveAwardResponse reads its own
            // nested ResourceResponse list before the next element starts.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ActiveAwardList = new System.Collections.Generic.List<ActiveAwardResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ActiveAwardResponse _elem6;
                  _elem6 = new ActiveAwardResponse();
                  _elem6.Read(iprot);
                  ActiveAwardList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RespType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // The nested struct is built fresh and filled by its own Read. A non-struct type under
            // ID 5 is skipped and leaves any earlier value in place.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              ActiveAwardResponse = new ActiveAwardResponse();
              ActiveAwardResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActiveDegreeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.active_degree) {
        field.Name = "active_degree";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Active_degree);
        oprot.WriteFieldEnd();
      }
      if (ActiveMsgResponseList != null && __isset.activeMsgResponseList) {
        field.Name = "activeMsgResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The element type Struct and the count go in the header, so the reader knows how many
          // ActiveMsgResponse structs follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ActiveMsgResponseList.Count));
          foreach (ActiveMsgResponse _iter7 in ActiveMsgResponseList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ActiveAwardList != null && __isset.activeAwardList) {
        field.Name = "activeAwardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ActiveAwardList.Count));
          foreach (ActiveAwardResponse _iter8 in ActiveAwardList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // RespType is sent whenever it is flagged, including 0; an unassigned one is omitted and the
      // reader keeps its default of 0.
      if (__isset.respType) {
        field.Name = "respType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RespType);
        oprot.WriteFieldEnd();
      }
      // The written name is lower-case while the flag is capitalised. The reader matches ID 5
      // only, so the name does not affect Read.
      if (ActiveAwardResponse != null && __isset.ActiveAwardResponse) {
        field.Name = "activeAwardResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        ActiveAwardResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ActiveDegreeResponse(");
      __sb.Append("Active_degree: ");
      __sb.Append(Active_degree);
      __sb.Append(",ActiveMsgResponseList: ");
      // These lists print through List's own ToString, which gives the type name rather than their
      // elements.
      __sb.Append(ActiveMsgResponseList);
      __sb.Append(",ActiveAwardList: ");
      __sb.Append(ActiveAwardList);
      __sb.Append(",RespType: ");
      __sb.Append(RespType);
      __sb.Append(",ActiveAwardResponse: ");
      // Only the nested struct is null-guarded, so one that was never read prints as <null>
      // instead of its fields.
      __sb.Append(ActiveAwardResponse== null ? "<null>" : ActiveAwardResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
