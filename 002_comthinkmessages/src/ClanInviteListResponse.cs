/*
 * Wraps a list of ClanInviteResponse entries so it can travel over a Thrift protocol as field 1.
 * Read builds a new list and lets each ClanInviteResponse read its own struct. Write writes a list
 * header holding the count, then hands each element to that element's Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanInviteListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanInviteResponse> _listClan;

    public System.Collections.Generic.List<ClanInviteResponse> ListClan
    {
      get
      {
        return _listClan;
      }
      set
      {
        __isset.listClan = true;
        this._listClan = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool listClan;
    }

    public ClanInviteListResponse() {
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
                // A new list replaces any earlier one, and its order follows the stream. An
                // announced count of 0 leaves an empty list that is still flagged, and Write then
                // sends it as an empty list rather than leaving it out.
                ListClan = new System.Collections.Generic.List<ClanInviteResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanInviteResponse _elem3;
                  _elem3 = new ClanInviteResponse();
                  _elem3.Read(iprot);
                  ListClan.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanInviteListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The list is left out when it is null, even if the flag is set. A non-null list is sent
      // with the count taken from ListClan.Count; for example, two invites give a header with
      // count 2 followed by two nested structs.
      if (ListClan != null && __isset.listClan) {
        field.Name = "listClan";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListClan.Count));
          foreach (ClanInviteResponse _iter4 in ListClan)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanInviteListResponse(");
      __sb.Append("ListClan: ");
      __sb.Append(ListClan);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
