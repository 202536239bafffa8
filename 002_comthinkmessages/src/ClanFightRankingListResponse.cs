/*
 * Pairs an integer Type with a list of ClanFightRankingResponse entries and moves both through a
 * Thrift protocol as fields 1 and 2. Setters raise flags in __isset. Write emits Type whenever its
 * flag is set, and emits PlayerList only when it is flagged and non-null, with each element going
 * through its own Write. Read dispatches on field ID, rebuilds PlayerList from the wire and skips
 * unknown or mistyped fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightRankingListResponse : Thrift.Protocol.TBase
  {
    private int _type;
    private System.Collections.Generic.List<ClanFightRankingResponse> _playerList;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Flagged on any assignment, so Type = 0 is still written.
        __isset.type = true;
        this._type = value;
      }
    }

    public System.Collections.Generic.List<ClanFightRankingResponse> PlayerList
    {
      get
      {
        return _playerList;
      }
      set
      {
        __isset.playerList = true;
        this._playerList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool playerList;
    }

    public ClanFightRankingListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Nothing is reset before the loop, so fields absent from the input keep their existing
      // values and flags.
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
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces the old one each time ID 2 is read; with a header Count of
                // 0 the result is an empty, flagged list rather than null.
                PlayerList = new System.Collections.Generic.List<ClanFightRankingResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightRankingResponse _elem3;
                  _elem3 = new ClanFightRankingResponse();
                  _elem3.Read(iprot);
                  PlayerList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightRankingListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: Type = 1 with an empty PlayerList gives field 1 = 1, then field 2 as a Struct
      // list of length 0, then Stop; with PlayerList null only field 1 appears.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (PlayerList != null && __isset.playerList) {
        field.Name = "playerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerList.Count));
          foreach (ClanFightRankingResponse _iter4 in PlayerList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightRankingListResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",PlayerList: ");
      // PlayerList is appended through its own ToString, so element contents are not printed here;
      // a null list appends nothing.
      __sb.Append(PlayerList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
