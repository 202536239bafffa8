/*
 * Holds one list-response message as eleven optional fields and moves it to and from a Thrift
 * protocol stream. Every property setter raises the matching flag in __isset. Read assigns through
 * those setters, so a decoded object records exactly which fields arrived. Write then emits only
 * flagged fields, and string and list fields also need a non-null value; each goes under a fixed
 * numeric field ID that a peer's Read must share. Field 11 nests Player_GVE_InfoResponse objects,
 * whose own Read and Write are called element by element.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class Player_GVE_InfoListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The matching __isset flag, not the stored value, decides whether a field goes on the wire.
    /// An Id of 0 that was assigned on purpose is still written, while an Id never assigned is left
    /// out.
    /// </summary>
    private int _id;
    private string _name;
    private int _lvl;
    private int _min_people;
    private int _max_people;
    private int _target_people;
    private int _max_winningStreak;
    private int _exploit;
    private string _itemName;
    private int _probability;
    private System.Collections.Generic.List<Player_GVE_InfoResponse> _player_GVE_InfoList;

    /// <summary>
    /// Setting any property marks it present, even to a default value or to null. A null string or
    /// list stays flagged, but Write still skips it.
    /// </summary>
    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public int Lvl
    {
      get
      {
        return _lvl;
      }
      set
      {
        __isset.lvl = true;
        this._lvl = value;
      }
    }

    public int Min_people
    {
      get
      {
        return _min_people;
      }
      set
      {
        __isset.min_people = true;
        this._min_people = value;
      }
    }

    public int Max_people
    {
      get
      {
        return _max_people;
      }
      set
      {
        __isset.max_people = true;
        this._max_people = value;
      }
    }

    public int Target_people
    {
      get
      {
        return _target_people;
      }
      set
      {
        __isset.target_people = true;
        this._target_people = value;
      }
    }

    public int Max_winningStreak
    {
      get
      {
        return _max_winningStreak;
      }
      set
      {
        __isset.max_winningStreak = true;
        this._max_winningStreak = value;
      }
    }

    public int Exploit
    {
      get
      {
        return _exploit;
      }
      set
      {
        __isset.exploit = true;
        this._exploit = value;
      }
    }

    public string ItemName
    {
      get
      {
        return _itemName;
      }
      set
      {
        __isset.itemName = true;
        this._itemName = value;
      }
    }

    public int Probability
    {
      get
      {
        return _probability;
      }
      set
      {
        __isset.probability = true;
        this._probability = value;
      }
    }

    /// <summary>
    /// The list is stored by reference, so items added to it after assignment are written too. Read
    /// replaces it with a fresh list rather than appending to the one already held.
    /// </summary>
    public System.Collections.Generic.List<Player_GVE_InfoResponse> Player_GVE_InfoList
    {
      get
      {
        return _player_GVE_InfoList;
      }
      set
      {
        __isset.player_GVE_InfoList = true;
        this._player_GVE_InfoList = value;
      }
    }


    /// <summary>
    /// Public presence flags, all false after construction, so a fresh object writes only the
    /// struct header and stop marker. A caller can clear a flag directly to drop that field from
    /// the next Write without changing the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool name;
      public bool lvl;
      public bool min_people;
      public bool max_people;
      public bool target_people;
      public bool max_winningStreak;
      public bool exploit;
      public bool itemName;
      public bool probability;
      public bool player_GVE_InfoList;
    }

    /// <summary>
    /// Assigns nothing, so every field holds its type default until it is set or read.
    /// </summary>
    public Player_GVE_InfoListResponse() {
    }

    /// <summary>
    /// Reads field headers until the Stop marker. Each known ID is accepted only with its expected
    /// wire type; anything else is skipped, so unknown or retyped fields do not break decoding.
    /// Fields are not cleared first, so reading into a reused object keeps earlier values and flags
    /// for IDs absent from the stream. For example, a field 5 that arrives typed as String is
    /// skipped, and Max_people keeps its previous value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop header has no field end to read, so the loop leaves before ReadFieldEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Min_people = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_people = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_people = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_winningStreak = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Probability = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // The list header supplies the element count. A count of zero still yields an empty,
            // flagged list rather than null.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Player_GVE_InfoList = new System.Collections.Generic.List<Player_GVE_InfoResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  Player_GVE_InfoResponse _elem3;
                  _elem3 = new Player_GVE_InfoResponse();
                  // Each element consumes its own nested struct from the same stream, so all
                  // elements must be read in order before ReadListEnd.
                  _elem3.Read(iprot);
                  Player_GVE_InfoList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped by their declared type, which keeps the stream aligned
          // on the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each flagged field in ascending ID order, then the stop
    /// marker that Read waits for. One TField instance is reused for every field because
    /// WriteFieldBegin has consumed its values before they are overwritten.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Player_GVE_InfoListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // A string that is flagged but null is left out entirely rather than written as empty.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl) {
        field.Name = "lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.min_people) {
        field.Name = "min_people";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Min_people);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_people) {
        field.Name = "max_people";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_people);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_people) {
        field.Name = "target_people";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_people);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_winningStreak) {
        field.Name = "max_winningStreak";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_winningStreak);
        oprot.WriteFieldEnd();
      }
      if (__isset.exploit) {
        field.Name = "exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exploit);
        oprot.WriteFieldEnd();
      }
      if (ItemName != null && __isset.itemName) {
        field.Name = "itemName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemName);
        oprot.WriteFieldEnd();
      }
      if (__isset.probability) {
        field.Name = "probability";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Probability);
        oprot.WriteFieldEnd();
      }
      if (Player_GVE_InfoList != null && __isset.player_GVE_InfoList) {
        field.Name = "player_GVE_InfoList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The header records Struct as the element type and the current Count. Every element
          // must therefore be non-null, and the list must stay unchanged while it is written, or
          // the count would not match the elements that follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Player_GVE_InfoList.Count));
          foreach (Player_GVE_InfoResponse _iter4 in Player_GVE_InfoList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Without this marker the reader's loop would keep treating following bytes as field
      // headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every field regardless of __isset, so unset numbers show as 0 and null strings print
    /// nothing. With only Id 3 set it gives "Player_GVE_InfoListResponse(Id: 3,Name: ,Lvl: 0," and
    /// so on.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Player_GVE_InfoListResponse(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Lvl: ");
      __sb.Append(Lvl);
      __sb.Append(",Min_people: ");
      __sb.Append(Min_people);
      __sb.Append(",Max_people: ");
      __sb.Append(Max_people);
      __sb.Append(",Target_people: ");
      __sb.Append(Target_people);
      __sb.Append(",Max_winningStreak: ");
      __sb.Append(Max_winningStreak);
      __sb.Append(",Exploit: ");
      __sb.Append(Exploit);
      __sb.Append(",ItemName: ");
      __sb.Append(ItemName);
      __sb.Append(",Probability: ");
      __sb.Append(Probability);
      __sb.Append(",Player_GVE_InfoList: ");
      // Appending the list uses its own ToString, which shows the collection type rather than its
      // elements.
      __sb.Append(Player_GVE_InfoList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
