/*
 * Carries a reply holding one optional list of StarBagResponse structs and turns it to and from
 * the Thrift wire format. Read builds a fresh list and has each element decode itself from the
 * same protocol. Write sends the list only when it is flagged and non-null, with a header giving
 * the element count and each element writing itself in turn.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerStarBagResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<StarBagResponse> _playerStarBag;

    public System.Collections.Generic.List<StarBagResponse> PlayerStarBag
    {
      get
      {
        return _playerStarBag;
      }
      set
      {
        __isset.playerStarBag = true;
        this._playerStarBag = value;
      }
    }


    /// <summary>
    /// The flag is raised by any assignment to PlayerStarBag, including null.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool playerStarBag;
    }

    public PlayerStarBagResponse() {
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
                // A new list replaces any list held before, so reading into a reused instance
                // keeps no old elements.
                PlayerStarBag = new System.Collections.Generic.List<StarBagResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header; a count of 0 yields an empty, non-null
                // list whose flag is set, and that list writes back as an empty list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  StarBagResponse _elem3;
                  _elem3 = new StarBagResponse();
                  _elem3.Read(iprot);
                  PlayerStarBag.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerStarBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both conditions are needed: assigning null raises the flag, but the null check then keeps
      // Write from reading Count on a null list.
      if (PlayerStarBag != null && __isset.playerStarBag) {
        field.Name = "playerStarBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares the elements as structs with the list's current Count, so the list
          // must not change while it is being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerStarBag.Count));
          foreach (StarBagResponse _iter4 in PlayerStarBag)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerStarBagResponse(");
      __sb.Append("PlayerStarBag: ");
      // StringBuilder.Append(object) uses List.ToString, which gives the type name rather than the
      // elements, and appends nothing when the list is null.
      __sb.Append(PlayerStarBag);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
