/*
 * Packages a ranking: a byte type, a list of TurnplateRankingResponse rows and one more
 * TurnplateRankingResponse in Last_msg. Read and Write follow the optional-field pattern with
 * __isset flags. Every row and Last_msg is passed to TurnplateRankingResponse's own Read and
 * Write, so each nested struct is framed by its own stop marker. Reference fields are emitted only
 * when they are both flagged and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TurnplateRankingListResponse : Thrift.Protocol.TBase
  {
    private byte _ranking_type;
    private System.Collections.Generic.List<TurnplateRankingResponse> _ranking_list;
    /// <summary>
    /// Held apart from the list; nothing here checks whether it also appears among the rows.
    /// </summary>
    private TurnplateRankingResponse _last_msg;

    public byte Ranking_type
    {
      get
      {
        return _ranking_type;
      }
      set
      {
        __isset.ranking_type = true;
        this._ranking_type = value;
      }
    }

    public System.Collections.Generic.List<TurnplateRankingResponse> Ranking_list
    {
      get
      {
        return _ranking_list;
      }
      set
      {
        __isset.ranking_list = true;
        this._ranking_list = value;
      }
    }

    public TurnplateRankingResponse Last_msg
    {
      get
      {
        return _last_msg;
      }
      set
      {
        __isset.last_msg = true;
        this._last_msg = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool ranking_type;
      public bool ranking_list;
      public bool last_msg;
    }

    public TurnplateRankingListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Ranking_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaced wholesale on each read; the header count fixes how many rows are
                // decoded, and 0 gives an empty but flagged list.
                Ranking_list = new System.Collections.Generic.List<TurnplateRankingResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  TurnplateRankingResponse _elem3;
                  _elem3 = new TurnplateRankingResponse();
                  _elem3.Read(iprot);
                  Ranking_list.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A Struct-typed field 3 creates a new instance before reading, so any earlier
            // Last_msg object is dropped rather than filled in.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Last_msg = new TurnplateRankingResponse();
              Last_msg.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TurnplateRankingListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.ranking_type) {
        field.Name = "ranking_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Ranking_type);
        oprot.WriteFieldEnd();
      }
      // A flagged but null list writes nothing for field 2.
      if (Ranking_list != null && __isset.ranking_list) {
        field.Name = "ranking_list";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Count is taken once for the header, so rows must not be added or removed until the
          // loop finishes, and no row may be null.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Ranking_list.Count));
          foreach (TurnplateRankingResponse _iter4 in Ranking_list)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Last_msg != null && __isset.last_msg) {
        field.Name = "last_msg";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        // The nested Write emits its own fields and stop marker between this field's begin and
        // end.
        Last_msg.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TurnplateRankingListResponse(");
      __sb.Append("Ranking_type: ");
      __sb.Append(Ranking_type);
      __sb.Append(",Ranking_list: ");
      __sb.Append(Ranking_list);
      __sb.Append(",Last_msg: ");
      // Last_msg prints "<null>" when absent, whereas Ranking_list prints its type name or
      // nothing.
      __sb.Append(Last_msg== null ? "<null>" : Last_msg.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
