/*
 * Holds one player's fight figures and moves them to and from a Thrift protocol stream: category,
 * max HP, role instance id, role level, role name and winning streak. Each property setter also
 * raises the matching flag in __isset. Read fills the properties through those setters, and Write
 * emits only the flagged fields, so a field is sent because it was assigned, not because its value
 * is non-zero. Field IDs 1 to 6 and their wire types must stay the same in Read and Write for a
 * round trip to work.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LegionFightPlayerResponse : Thrift.Protocol.TBase
  {
    private short _category;
    private int _maxHp;
    private int _role_instance_id;
    private int _role_lvl;
    private string _role_name;
    private int _winningStreak;

    /// <summary>
    /// Assigning any value, even 0, marks the field set so Write sends it; for example, Category =
    /// 0 still goes out as field 1 with an I16 value.
    /// </summary>
    public short Category
    {
      get
      {
        return _category;
      }
      set
      {
        __isset.category = true;
        this._category = value;
      }
    }

    public int MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    public int Role_instance_id
    {
      get
      {
        return _role_instance_id;
      }
      set
      {
        __isset.role_instance_id = true;
        this._role_instance_id = value;
      }
    }

    public int Role_lvl
    {
      get
      {
        return _role_lvl;
      }
      set
      {
        __isset.role_lvl = true;
        this._role_lvl = value;
      }
    }

    /// <summary>
    /// A null name still marks the field set, but Write drops it through its null check, so the
    /// reader sees the field as absent.
    /// </summary>
    public string Role_name
    {
      get
      {
        return _role_name;
      }
      set
      {
        __isset.role_name = true;
        this._role_name = value;
      }
    }

    public int WinningStreak
    {
      get
      {
        return _winningStreak;
      }
      set
      {
        __isset.winningStreak = true;
        this._winningStreak = value;
      }
    }


    /// <summary>
    /// This flag set is public, so callers can clear a flag by hand to keep a field out of Write. A
    /// fresh instance has every flag false and writes only the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool category;
      public bool maxHp;
      public bool role_instance_id;
      public bool role_lvl;
      public bool role_name;
      public bool winningStreak;
    }

    public LegionFightPlayerResponse() {
    }

    /// <summary>
    /// Consumes fields until the Stop marker. Fields are matched by ID, not by order, and a field
    /// seen twice keeps its last value. Nothing is cleared first, so a reused instance keeps old
    /// values for fields absent from the stream.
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
            // A known ID arriving with a different wire type is skipped and its flag stays false,
            // rather than raising an error.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Category = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Role_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Role_lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Role_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinningStreak = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a sender that adds fields does not break this
          // reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Reuses one TField for every entry, resetting its name, type and ID each time. Fields go out
    /// in ID order, followed by the stop marker that Read waits for.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LegionFightPlayerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.category) {
        field.Name = "category";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Category);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.role_instance_id) {
        field.Name = "role_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Role_instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.role_lvl) {
        field.Name = "role_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Role_lvl);
        oprot.WriteFieldEnd();
      }
      if (Role_name != null && __isset.role_name) {
        field.Name = "role_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Role_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.winningStreak) {
        field.Name = "winningStreak";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinningStreak);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether set or not, so an unset int shows as 0 and a null name shows
    /// as nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LegionFightPlayerResponse(");
      __sb.Append("Category: ");
      __sb.Append(Category);
      __sb.Append(",MaxHp: ");
      __sb.Append(MaxHp);
      __sb.Append(",Role_instance_id: ");
      __sb.Append(Role_instance_id);
      __sb.Append(",Role_lvl: ");
      __sb.Append(Role_lvl);
      __sb.Append(",Role_name: ");
      __sb.Append(Role_name);
      __sb.Append(",WinningStreak: ");
      __sb.Append(WinningStreak);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
