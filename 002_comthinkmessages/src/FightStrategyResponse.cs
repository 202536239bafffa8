/*
 * Carries Id, Star_lvl, User_level and User_name across a Thrift protocol as one struct. Property
 * setters raise the matching __isset flag, and Write emits only flagged fields under IDs 1 to 4.
 * Read fills the properties back through the same setters, so a field read in is also flagged for
 * writing out. IDs and wire types must match between Read, Write and the peer, or values are
 * silently skipped.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FightStrategyResponse : Thrift.Protocol.TBase
  {
    private int _id;
    private int _star_lvl;
    private int _user_level;
    private string _user_name;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        // The flag is set on any assignment, even 0, so Write then sends the field; clearing
        // __isset.id directly is the only way to leave it out again.
        __isset.id = true;
        this._id = value;
      }
    }

    public int Star_lvl
    {
      get
      {
        return _star_lvl;
      }
      set
      {
        __isset.star_lvl = true;
        this._star_lvl = value;
      }
    }

    public int User_level
    {
      get
      {
        return _user_level;
      }
      set
      {
        __isset.user_level = true;
        this._user_level = value;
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


    /// <summary>
    /// Public value-type flags that start all false; among these methods only Write reads them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool star_lvl;
      public bool user_level;
      public bool user_name;
    }

    public FightStrategyResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may come in any order, and a repeated ID overwrites the earlier value; nothing is
      // reset first, so properties missing from the stream keep their old values and flags.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching ID with the wrong wire type is skipped rather than converted, e.g. ID 1
            // sent as a String leaves Id and __isset.id unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Star_lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_level = iprot.ReadI32();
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
          // Unknown IDs are consumed by Skip so the next field header is read from the right
          // position.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightStrategyResponse");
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
      if (__isset.star_lvl) {
        field.Name = "star_lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_level) {
        field.Name = "user_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_level);
        oprot.WriteFieldEnd();
      }
      // A null name is never written, even when flagged, so the reader gets no field 4 at all.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all four properties regardless of the flags, so unset ints print as 0 and a null name
    /// prints as an empty value.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightStrategyResponse(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Star_lvl: ");
      __sb.Append(Star_lvl);
      __sb.Append(",User_level: ");
      __sb.Append(User_level);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
