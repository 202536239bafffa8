namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanVoteListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Stays null until assigned through OfficerList or filled by Read.
    /// </summary>
    private System.Collections.Generic.List<ClanOfficerResponse> _officerList;
    private bool _isVote;

    public System.Collections.Generic.List<ClanOfficerResponse> OfficerList
    {
      get
      {
        return _officerList;
      }
      set
      {
        // Every setter raises its flag in __isset, because Write only emits flagged fields.
        // Assigning null here still raises the flag, but Write also requires a non-null list.
        __isset.officerList = true;
        this._officerList = value;
      }
    }

    public bool IsVote
    {
      get
      {
        return _isVote;
      }
      set
      {
        __isset.isVote = true;
        this._isVote = value;
      }
    }


    /// <summary>
    /// Records which fields have been assigned through their properties. Writing to _officerList or
    /// _isVote directly leaves the flag false, so Write would omit that field.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool officerList;
      public bool isVote;
    }

    public ClanVoteListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields can arrive in any order. The loop dispatches on each field ID until the protocol
      // returns the Stop marker.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose ID matches but whose wire type does not is skipped instead of raising
            // an error.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any existing one. For a list header with Count 3, three
                // ClanOfficerResponse objects are created, and each parses itself from the same
                // protocol.
                OfficerList = new System.Collections.Generic.List<ClanOfficerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanOfficerResponse _elem3;
                  _elem3 = new ClanOfficerResponse();
                  _elem3.Read(iprot);
                  OfficerList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Going through the property sets the isset flag, so a value that was read is
              // written back out again.
              IsVote = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs lets this reader accept data that carries extra fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanVoteListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (OfficerList != null && __isset.officerList) {
        field.Name = "officerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares the element type Struct and the count, and both must match
          // the number of elements written next.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, OfficerList.Count));
          foreach (ClanOfficerResponse _iter4 in OfficerList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // A false value is still written once it has been set. It is omitted only if it was never
      // assigned.
      if (__isset.isVote) {
        field.Name = "isVote";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsVote);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanVoteListResponse(");
      __sb.Append("OfficerList: ");
      // Appending the list prints List's own ToString result, which is its type name, not the
      // officers.
      __sb.Append(OfficerList);
      __sb.Append(",IsVote: ");
      __sb.Append(IsVote);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
