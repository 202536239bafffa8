/*
 * Carries nine values about a dungeon instance: two ids, a dungeon name, a user name, prestige,
 * money, a total and a current number, and a flag. They are serialised as a Thrift struct with
 * field IDs 1 to 9. Each setter records presence in __isset. Write uses those flags, and also
 * requires the two strings to be non-null, to decide what to emit; it always writes in ID order
 * and closes with Stop. Read loops until Stop, dispatching on ID and checking the wire type before
 * reading, so fields from a different layout are skipped rather than misread.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PersonsDungeonResponse : Thrift.Protocol.TBase
  {
    private int _dungeon_instance_id;
    private int _dungeon_id;
    private string _dungeon_name;
    private string _user_name;
    private int _prestige;
    private int _money;
    /// <summary>
    /// Total_number (ID 7) and Number (ID 8) are independent I32 fields; nothing here checks that
    /// one stays within the other.
    /// </summary>
    private int _total_number;
    private int _number;
    /// <summary>
    /// Sent as a Bool under ID 9. Since false is both the default and a real value, only
    /// __isset.is_contain_oneself shows whether a sender supplied it.
    /// </summary>
    private bool _is_contain_oneself;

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

    public string Dungeon_name
    {
      get
      {
        return _dungeon_name;
      }
      set
      {
        __isset.dungeon_name = true;
        this._dungeon_name = value;
      }
    }

    public string User_name
    {
      get
      {
        return _user_name;
      }
      set
      {
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public int Prestige
    {
      get
      {
        return _prestige;
      }
      set
      {
        __isset.prestige = true;
        this._prestige = value;
      }
    }

    public int Money
    {
      get
      {
        return _money;
      }
      set
      {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Total_number
    {
      get
      {
        return _total_number;
      }
      set
      {
        __isset.total_number = true;
        this._total_number = value;
      }
    }

    public int Number
    {
      get
      {
        return _number;
      }
      set
      {
        __isset.number = true;
        this._number = value;
      }
    }

    public bool Is_contain_oneself
    {
      get
      {
        return _is_contain_oneself;
      }
      set
      {
        __isset.is_contain_oneself = true;
        this._is_contain_oneself = value;
      }
    }


    /// <summary>
    /// One flag per field, listed in field-ID order. Setters set them and nothing in this class
    /// clears them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dungeon_instance_id;
      public bool dungeon_id;
      public bool dungeon_name;
      public bool user_name;
      public bool prestige;
      public bool money;
      public bool total_number;
      public bool number;
      public bool is_contain_oneself;
    }

    public PersonsDungeonResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header, and the loop leaves only on a Stop-type header.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // IDs 1, 2 and 5 to 8 expect I32, IDs 3 and 4 expect String, and ID 9 expects Bool. Any
          // mismatch goes to Skip, which consumes the value so the next header is read at the
          // right position.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Dungeon_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Total_number = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_contain_oneself = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any ID above 9 is skipped here, so a newer sender with more fields does not break
          // reading.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every non-Stop field, whether it was read or skipped.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeon_instance_id) {
        field.Name = "dungeon_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_id) {
        field.Name = "dungeon_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_id);
        oprot.WriteFieldEnd();
      }
      // Both string fields need a non-null value and a set flag. Setting Dungeon_name to null
      // flags it yet it is still left out, so the receiver sees it as absent.
      if (Dungeon_name != null && __isset.dungeon_name) {
        field.Name = "dungeon_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Dungeon_name);
        oprot.WriteFieldEnd();
      }
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      // The integer fields are written whenever flagged, including when the value is 0.
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.total_number) {
        field.Name = "total_number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Total_number);
        oprot.WriteFieldEnd();
      }
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      // Written whenever flagged, including when the value is false.
      if (__isset.is_contain_oneself) {
        field.Name = "is_contain_oneself";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_contain_oneself);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all nine values whether set or not: unset ints appear as 0, an unset bool as False,
    /// and null strings append nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PersonsDungeonResponse(");
      __sb.Append("Dungeon_instance_id: ");
      __sb.Append(Dungeon_instance_id);
      __sb.Append(",Dungeon_id: ");
      __sb.Append(Dungeon_id);
      __sb.Append(",Dungeon_name: ");
      __sb.Append(Dungeon_name);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Total_number: ");
      __sb.Append(Total_number);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(",Is_contain_oneself: ");
      __sb.Append(Is_contain_oneself);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
