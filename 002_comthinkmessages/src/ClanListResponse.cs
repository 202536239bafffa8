/*
 * Carries a list of clans, a vote message and two boolean switches as Thrift fields 1 to 4. The
 * setters raise matching __isset flags. Read rebuilds the list element by element through
 * ClanResponse.Read and fills the scalar fields, and Write emits each field only if it is flagged.
 * The list and string also need a non-null value to be written, but the two bools are written
 * whenever flagged, so a flagged false is still sent. Callers should check __isset rather than the
 * bool value to tell false from absent.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanResponse> _clanList;
    private string _voteMsg;
    /// <summary>
    /// Defaults to false until set, so without the isWorship flag a false here means the field was
    /// absent, not sent as false.
    /// </summary>
    private bool _isWorship;
    private bool _isNotice;

    public System.Collections.Generic.List<ClanResponse> ClanList
    {
      get
      {
        return _clanList;
      }
      set
      {
        __isset.clanList = true;
        this._clanList = value;
      }
    }

    public string VoteMsg
    {
      get
      {
        return _voteMsg;
      }
      set
      {
        __isset.voteMsg = true;
        this._voteMsg = value;
      }
    }

    public bool IsWorship
    {
      get
      {
        return _isWorship;
      }
      set
      {
        __isset.isWorship = true;
        this._isWorship = value;
      }
    }

    public bool IsNotice
    {
      get
      {
        return _isNotice;
      }
      set
      {
        __isset.isNotice = true;
        this._isNotice = value;
      }
    }


    /// <summary>
    /// All four flags default to false, so a fresh ClanListResponse with nothing assigned writes
    /// only the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clanList;
      public bool voteMsg;
      public bool isWorship;
      public bool isNotice;
    }

    public ClanListResponse() {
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
                // Replaces any earlier list. If an element's Read throws partway through, ClanList
                // is left assigned and partly filled.
                ClanList = new System.Collections.Generic.List<ClanResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanResponse _elem3;
                  _elem3 = new ClanResponse();
                  _elem3.Read(iprot);
                  ClanList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A voteMsg sent with another wire type is skipped, leaving VoteMsg and its flag
            // unchanged.
            if (field.Type == Thrift.Protocol.TType.String) {
              VoteMsg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsWorship = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // As with field 3, a mismatched type leaves IsNotice at its prior value, which is
            // false on a new object.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsNotice = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The list count is written before the elements, so ClanList must not change while it is
      // being written. A null element would throw at _iter4.Write.
      if (ClanList != null && __isset.clanList) {
        field.Name = "clanList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ClanList.Count));
          foreach (ClanResponse _iter4 in ClanList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (VoteMsg != null && __isset.voteMsg) {
        field.Name = "voteMsg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(VoteMsg);
        oprot.WriteFieldEnd();
      }
      // Value types have no null check, so the flag alone decides. For example, setting IsWorship
      // = false still writes field 3 with false.
      if (__isset.isWorship) {
        field.Name = "isWorship";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsWorship);
        oprot.WriteFieldEnd();
      }
      if (__isset.isNotice) {
        field.Name = "isNotice";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsNotice);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanListResponse(");
      __sb.Append("ClanList: ");
      // Prints the List type name rather than the clans; a null list or a null VoteMsg appends
      // nothing, unlike the "<null>" used for struct fields.
      __sb.Append(ClanList);
      __sb.Append(",VoteMsg: ");
      __sb.Append(VoteMsg);
      __sb.Append(",IsWorship: ");
      __sb.Append(IsWorship);
      __sb.Append(",IsNotice: ");
      __sb.Append(IsNotice);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
