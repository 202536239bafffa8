/*
 * Holds one ranking row, a Name string and five 32-bit integers (Contribute, Kill_num, Ranking_id,
 * Icon, User_id), moved through a Thrift protocol as fields 1 to 6. ClanFightRankingListResponse
 * reads and writes one of these per PlayerList element. Setters flag fields in __isset, and Write
 * emits only flagged fields, with Name also needing to be non-null. Read decodes by field ID and
 * skips unknown or mistyped input.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightRankingResponse : Thrift.Protocol.TBase
  {
    private string _name;
    private int _contribute;
    private int _kill_num;
    private int _ranking_id;
    private int _icon;
    private int _user_id;

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        // Assigning null still flags Name, but Write's null check leaves it off the wire; a later
        // Read of that output then leaves Name null and unflagged.
        __isset.name = true;
        this._name = value;
      }
    }

    public int Contribute
    {
      get
      {
        return _contribute;
      }
      set
      {
        __isset.contribute = true;
        this._contribute = value;
      }
    }

    public int Kill_num
    {
      get
      {
        return _kill_num;
      }
      set
      {
        __isset.kill_num = true;
        this._kill_num = value;
      }
    }

    public int Ranking_id
    {
      get
      {
        return _ranking_id;
      }
      set
      {
        __isset.ranking_id = true;
        this._ranking_id = value;
      }
    }

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }


    /// <summary>
    /// Flags are public and this class never clears them; what Write puts on the wire depends
    /// entirely on them, not on whether a value differs from its default.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool name;
      public bool contribute;
      public bool kill_num;
      public bool ranking_id;
      public bool icon;
      public bool user_id;
    }

    public ClanFightRankingResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Nothing is reset before decoding, so a reused instance keeps old values and flags for any
      // of the six fields the input lacks.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Matching is by ID; the underscore names such as kill_num are only labels written out
        // with each field and are not consulted here.
        switch (field.ID)
        {
          case 1:
            // Name is taken only from a String field; any other wire type under ID 1 is skipped.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Contribute = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Kill_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, e.g. a field 7, are skipped with all their contents, so the loop stays
          // aligned on the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightRankingResponse");
      oprot.WriteStructBegin(struc);
      // The one TField object is overwritten for each field, so Name, Type and ID must all be set
      // again in every block.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with Name = "a", Contribute = 50 and Ranking_id = 3 set and the rest untouched,
      // the output is field 1, field 2, field 4, then Stop; Kill_num, Icon and User_id are absent
      // rather than 0.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.contribute) {
        field.Name = "contribute";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contribute);
        oprot.WriteFieldEnd();
      }
      if (__isset.kill_num) {
        field.Name = "kill_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Kill_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking_id) {
        field.Name = "ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightRankingResponse(");
      __sb.Append("Name: ");
      // A null Name appends nothing and unset integers show 0, so the text does not reveal which
      // fields are flagged.
      __sb.Append(Name);
      __sb.Append(",Contribute: ");
      __sb.Append(Contribute);
      __sb.Append(",Kill_num: ");
      __sb.Append(Kill_num);
      __sb.Append(",Ranking_id: ");
      __sb.Append(Ranking_id);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
