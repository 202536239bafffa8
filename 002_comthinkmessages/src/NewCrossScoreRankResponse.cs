/*
 * Carries two lists, ranked players as NewCrossWeedOutScoreRankPlayerResponse entries and fight
 * logs as NewCrossPlayerFightLogResponse entries, across a Thrift protocol. Setters mark each list
 * present in __isset; Write emits a list only when it is both flagged and non-null, writing a
 * Struct list header and then each element's own Write. Read rebuilds each list from the header
 * count, calling the element type's Read once per entry, and skips unknown or mistyped fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossScoreRankResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<NewCrossWeedOutScoreRankPlayerResponse> _playerRankList;
    private System.Collections.Generic.List<NewCrossPlayerFightLogResponse> _logList;

    public System.Collections.Generic.List<NewCrossWeedOutScoreRankPlayerResponse> PlayerRankList
    {
      get
      {
        return _playerRankList;
      }
      set
      {
        __isset.playerRankList = true;
        this._playerRankList = value;
      }
    }

    public System.Collections.Generic.List<NewCrossPlayerFightLogResponse> LogList
    {
      get
      {
        return _logList;
      }
      set
      {
        __isset.logList = true;
        this._logList = value;
      }
    }


    /// <summary>
    /// Flags survive a Read: a field missing from the stream leaves both its list and its flag as
    /// they were before.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool playerRankList;
      public bool logList;
    }

    public NewCrossScoreRankResponse() {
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
                // Each occurrence of field 1 starts a new list, discarding whatever PlayerRankList
                // held, so repeated fields are not merged.
                PlayerRankList = new System.Collections.Generic.List<NewCrossWeedOutScoreRankPlayerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count from ReadListBegin drives the loop; elements are consumed strictly one
                // after another because each Read advances the shared protocol position.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  NewCrossWeedOutScoreRankPlayerResponse _elem3;
                  _elem3 = new NewCrossWeedOutScoreRankPlayerResponse();
                  _elem3.Read(iprot);
                  PlayerRankList.Add(_elem3);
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
                // LogList is filled the same way; the two lists are independent and may arrive in
                // either order.
                LogList = new System.Collections.Generic.List<NewCrossPlayerFightLogResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  NewCrossPlayerFightLogResponse _elem6;
                  _elem6 = new NewCrossPlayerFightLogResponse();
                  _elem6.Read(iprot);
                  LogList.Add(_elem6);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossScoreRankResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A list set to null is omitted; an empty list is sent with a count of 0 and is read back as
      // an empty, non-null list.
      if (PlayerRankList != null && __isset.playerRankList) {
        field.Name = "playerRankList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Example: 3 ranked players produce a header of Struct and 3 followed by three nested
          // structs; every element must be non-null because Write is called on it.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerRankList.Count));
          foreach (NewCrossWeedOutScoreRankPlayerResponse _iter7 in PlayerRankList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (LogList != null && __isset.logList) {
        field.Name = "logList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, LogList.Count));
          foreach (NewCrossPlayerFightLogResponse _iter8 in LogList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossScoreRankResponse(");
      __sb.Append("PlayerRankList: ");
      // The list objects themselves are appended, so the text shows List.ToString output rather
      // than the entries.
      __sb.Append(PlayerRankList);
      __sb.Append(",LogList: ");
      __sb.Append(LogList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
