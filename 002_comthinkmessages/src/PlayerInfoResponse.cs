/*
 * Holds a player's user id, name, level, icon number, official string, ranking id and two award
 * amounts, and converts them to and from a Thrift struct with field IDs 1 through 8. Each setter
 * records presence in __isset. Read fills the properties through those setters, and Write emits
 * only present fields in ID order, ending with a stop marker. Icon here travels as an I32 in field
 * 4, not as a string.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerInfoResponse : Thrift.Protocol.TBase
  {
    private int _user_id;
    private string _name;
    private int _lvl;
    private int _icon;
    private string _official;
    private int _ranking_id;
    private int _award_money;
    private int _award_prestige;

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

    public string Official
    {
      get
      {
        return _official;
      }
      set
      {
        __isset.official = true;
        this._official = value;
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

    public int Award_money
    {
      get
      {
        return _award_money;
      }
      set
      {
        __isset.award_money = true;
        this._award_money = value;
      }
    }

    public int Award_prestige
    {
      get
      {
        return _award_prestige;
      }
      set
      {
        __isset.award_prestige = true;
        this._award_prestige = value;
      }
    }


    /// <summary>
    /// Holds one presence flag per field, all false in a new object, so Write sends only the stop
    /// marker until properties are set. Write checks these flags, not the values: a field set to 0
    /// is still sent, while an unset field holding 0 is not.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool name;
      public bool lvl;
      public bool icon;
      public bool official;
      public bool ranking_id;
      public bool award_money;
      public bool award_prestige;
    }

    public PlayerInfoResponse() {
    }

    /// <summary>
    /// Fields may arrive in any order, and the switch dispatches on the numeric ID, so a renamed
    /// property must keep its ID. A field whose wire type does not match, for example ID 3 sent as
    /// a string, is skipped, and Lvl keeps its prior value and flag. Fields missing from the input
    /// are not reset, so reusing one instance for several reads can carry values over from an
    /// earlier message.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Only a field of type Stop ends the loop; the matching ReadStructEnd follows it.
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
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Official = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ranking_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_prestige = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerInfoResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Its Name, Type and ID are overwritten
      // before each WriteFieldBegin, so each block must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // String fields need a non-null value as well as the flag. A Name set to null is omitted,
      // and a reader then keeps whatever Name it already held.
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
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (Official != null && __isset.official) {
        field.Name = "official";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Official);
        oprot.WriteFieldEnd();
      }
      if (__isset.ranking_id) {
        field.Name = "ranking_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ranking_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.award_money) {
        field.Name = "award_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_money);
        oprot.WriteFieldEnd();
      }
      // With only User_id = 10 and Award_prestige = 5 set, Write emits fields 1 and 8, followed by
      // the stop marker.
      if (__isset.award_prestige) {
        field.Name = "award_prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_prestige);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether or not its flag is set. Unset integers show as 0, and null
    /// strings add nothing after their labels, because StringBuilder.Append of a null string
    /// appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerInfoResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Lvl: ");
      __sb.Append(Lvl);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Official: ");
      __sb.Append(Official);
      __sb.Append(",Ranking_id: ");
      __sb.Append(Ranking_id);
      __sb.Append(",Award_money: ");
      __sb.Append(Award_money);
      __sb.Append(",Award_prestige: ");
      __sb.Append(Award_prestige);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
