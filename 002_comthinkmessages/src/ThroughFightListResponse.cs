/*
 * Carries two lists, one of ThroughFightResponse in field 1 and one of
 * ThroughDungeonGeneralResponse in field 2, and moves them through a Thrift protocol. Each element
 * reads and writes itself through its own Read and Write, so this class handles only the list
 * framing. Setters record in __isset that a list was assigned, and Write sends a list only when it
 * is both flagged and non-null.
 */
namespace com.think.messages
{
  /// <summary>
  /// 通关战斗列表
  /// </summary>
  [System.Serializable]
  public class ThroughFightListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Both lists are null until assigned or read. The getters return the list itself, so items
    /// added after assignment change what Write sends.
    /// </summary>
    private System.Collections.Generic.List<ThroughFightResponse> _throughFightResponseList;
    private System.Collections.Generic.List<ThroughDungeonGeneralResponse> _throughDungeonGeneralResponseList;

    public System.Collections.Generic.List<ThroughFightResponse> ThroughFightResponseList
    {
      get
      {
        return _throughFightResponseList;
      }
      set
      {
        // Assigning null still sets the flag, but Write checks for null and leaves field 1 out.
        __isset.throughFightResponseList = true;
        this._throughFightResponseList = value;
      }
    }

    public System.Collections.Generic.List<ThroughDungeonGeneralResponse> ThroughDungeonGeneralResponseList
    {
      get
      {
        return _throughDungeonGeneralResponseList;
      }
      set
      {
        __isset.throughDungeonGeneralResponseList = true;
        this._throughDungeonGeneralResponseList = value;
      }
    }


    /// <summary>
    /// Both flags are false on a new instance. Lists read from the stream pass through the setters,
    /// so they are flagged for writing.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool throughFightResponseList;
      public bool throughDungeonGeneralResponseList;
    }

    public ThroughFightListResponse() {
    }

    /// <summary>
    /// Reads until Stop, skipping unknown IDs and any field 1 or 2 not sent as a List. A missing
    /// field leaves that list as it was, which is null on a new instance.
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each read builds a fresh list, so a second field 1 in the stream replaces the
                // first rather than adding to it.
                ThroughFightResponseList = new System.Collections.Generic.List<ThroughFightResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                // The header count drives the loop. A count of 2 reads two structs back to back,
                // while a count of 0 yields an empty, non-null list that Write will still send.
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ThroughFightResponse _elem6 = new ThroughFightResponse();
                  _elem6 = new ThroughFightResponse();
                  _elem6.Read(iprot);
                  ThroughFightResponseList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ThroughDungeonGeneralResponseList = new System.Collections.Generic.List<ThroughDungeonGeneralResponse>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  ThroughDungeonGeneralResponse _elem9 = new ThroughDungeonGeneralResponse();
                  _elem9 = new ThroughDungeonGeneralResponse();
                  _elem9.Read(iprot);
                  ThroughDungeonGeneralResponseList.Add(_elem9);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ThroughFightListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ThroughFightResponseList != null && __isset.throughFightResponseList) {
        field.Name = "throughFightResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the Count. Exactly that many items must
          // follow, and a null item throws when its Write is called.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ThroughFightResponseList.Count));
          foreach (ThroughFightResponse _iter10 in ThroughFightResponseList)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ThroughDungeonGeneralResponseList != null && __isset.throughDungeonGeneralResponseList) {
        field.Name = "throughDungeonGeneralResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ThroughDungeonGeneralResponseList.Count));
          foreach (ThroughDungeonGeneralResponse _iter11 in ThroughDungeonGeneralResponseList)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // This Stop marker ends the field loop in the reader's Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints each list through its own ToString, which for a List shows the type name rather than
    /// the items. A null list appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ThroughFightListResponse(");
      __sb.Append("ThroughFightResponseList: ");
      __sb.Append(ThroughFightResponseList);
      __sb.Append(",ThroughDungeonGeneralResponseList: ");
      __sb.Append(ThroughDungeonGeneralResponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
