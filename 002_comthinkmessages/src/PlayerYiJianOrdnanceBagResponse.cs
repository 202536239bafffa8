/*
 * Holds one list of OrdnanceBagResponse entries and converts it to and from the Thrift wire
 * format. The property setter records presence in __isset. Read fills the list from a protocol,
 * and Write emits it only when it is both flagged and non-null. Each element reads and writes
 * itself through its own Read and Write.
 */
namespace com.think.messages
{
  /// <summary>
  /// 装备包快速合成
  /// </summary>
  [System.Serializable]
  public class PlayerYiJianOrdnanceBagResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<OrdnanceBagResponse> _PlayerOrdnanceBag;

    /// <summary>
    /// Presence flags are all false on a new instance; only the setter or a direct assignment to
    /// __isset turns one on.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool PlayerOrdnanceBag;
    }

    /// <summary>
    /// 合成装备数据
    /// </summary>
    public System.Collections.Generic.List<OrdnanceBagResponse> PlayerOrdnanceBag
    {
      get
      {
        return _PlayerOrdnanceBag;
      }
      // Assigning even null marks the field as set, but Write still leaves it out because it also
      // checks for null.
      set
      {
        __isset.PlayerOrdnanceBag = true;
        this._PlayerOrdnanceBag = value;
      }
    }


    public Isset __isset;


    /// <summary>
    /// Reads fields until the Stop marker. Nothing is cleared first, so a field absent from the
    /// input keeps its earlier value and flag.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop)
        {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Field 1 is accepted only as a list; any other wire type is skipped so the stream
            // stays aligned.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 1 keeps only the last
                // list read.
                PlayerOrdnanceBag = new System.Collections.Generic.List<OrdnanceBagResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The count comes from the list header; a count of 0 leaves an empty but set list.
                for(int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  OrdnanceBagResponse _elem2;
                  _elem2 = new OrdnanceBagResponse();
                  _elem2 = new OrdnanceBagResponse();
                  _elem2.Read(iprot);
                  PlayerOrdnanceBag.Add(_elem2);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerYiJianOrdnanceBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An empty list is still written, as a header with count 0.
      if (PlayerOrdnanceBag != null && __isset.PlayerOrdnanceBag) {
        field.Name = "PlayerOrdnanceBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerOrdnanceBag.Count));
          foreach (OrdnanceBagResponse _iter3 in PlayerOrdnanceBag)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerYiJianOrdnanceBagResponse(");
      __sb.Append("PlayerOrdnanceBag: ");
      // Appending a List uses its ToString, which gives the type name rather than the elements.
      __sb.Append(PlayerOrdnanceBag);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
