/*
 * Carries a user id, a dungeon instance id, a dungeon id and a list of
 * PersonsDungeonPlayersResponse structs as Thrift field IDs 1 to 4. Each setter marks its __isset
 * flag, and Write skips any field whose flag is clear, and also the list when it is null. Read
 * loops over incoming fields until the stop marker, matching each by ID and wire type and skipping
 * mismatches. Each list element goes to a fresh PersonsDungeonPlayersResponse, whose own Read
 * consumes it from the same protocol.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PersonsDungeonPlayersListResponse : Thrift.Protocol.TBase
  {
    private int _user_id;
    private int _dungeon_instance_id;
    private int _dungeon_id;
    private System.Collections.Generic.List<PersonsDungeonPlayersResponse> _listPlayer;

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // Setting any of the three ids, even to 0, sets its flag and makes Write include it.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public int Dungeon_instance_id
    {
      get
      {
        return _dungeon_instance_id;
      }
      set
      {
        __isset.dungeon_instance_id = true;
        this._dungeon_instance_id = value;
      }
    }

    public int Dungeon_id
    {
      get
      {
        return _dungeon_id;
      }
      set
      {
        __isset.dungeon_id = true;
        this._dungeon_id = value;
      }
    }

    public System.Collections.Generic.List<PersonsDungeonPlayersResponse> ListPlayer
    {
      get
      {
        return _listPlayer;
      }
      set
      {
        __isset.listPlayer = true;
        this._listPlayer = value;
      }
    }


    /// <summary>
    /// All flags are false on a new instance, so an untouched object serializes to an empty struct
    /// with only the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool dungeon_instance_id;
      public bool dungeon_id;
      public bool listPlayer;
    }

    public PersonsDungeonPlayersListResponse() {
    }

    /// <summary>
    /// Nothing is cleared first, so a reused instance keeps prior ids for fields the incoming
    /// struct leaves out.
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
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Because dispatch is by field ID, not position, a sender that writes ids 1 to 3 in a
            // different order still decodes correctly.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replacing the list on each read stops players from a previous read piling up; a
                // count of 0 gives an empty, non-null list.
                ListPlayer = new System.Collections.Generic.List<PersonsDungeonPlayersResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PersonsDungeonPlayersResponse _elem3;
                  // One new instance is made per element and filled in wire order; if an element's
                  // Read throws, ListPlayer keeps the elements already added.
                  _elem3 = new PersonsDungeonPlayersResponse();
                  _elem3.Read(iprot);
                  ListPlayer.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonPlayersListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ID order 1 to 4, each with the same ID and type that Read checks
      // for.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_instance_id) {
        field.Name = "dungeon_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_id) {
        field.Name = "dungeon_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_id);
        oprot.WriteFieldEnd();
      }
      if (ListPlayer != null && __isset.listPlayer) {
        field.Name = "listPlayer";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The count is fixed in the header before iterating, so the list must not change until
          // the loop ends.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListPlayer.Count));
          foreach (PersonsDungeonPlayersResponse _iter4 in ListPlayer)
          {
            // A null element in ListPlayer would throw here, since Write is called on each
            // element.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PersonsDungeonPlayersListResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Dungeon_instance_id: ");
      __sb.Append(Dungeon_instance_id);
      __sb.Append(",Dungeon_id: ");
      __sb.Append(Dungeon_id);
      __sb.Append(",ListPlayer: ");
      // The list is appended through its own ToString, which gives the type name, not the players.
      __sb.Append(ListPlayer);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
