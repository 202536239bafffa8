/*
 * Holds one player entry of a plunder reply and moves it to and from a Thrift protocol stream.
 * Each property setter also raises the matching flag in __isset. Write emits only flagged fields,
 * so a value the caller never assigned is left off the wire rather than sent as zero. Read walks
 * incoming fields by numeric ID until the Stop marker and assigns through the setters, so the
 * flags reflect what arrived; it skips any field whose ID or wire type it does not expect. Field 7
 * nests a list of WorldCollectResponse structs, each decoded and encoded by that type's own Read
 * and Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewPlunderPlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at their defaults (0 or null) and change only through the setters or
    /// Read.
    /// </summary>
    private int _user_id;
    private string _name;
    private int _level;
    private int _image;
    private int _fighting;
    private int _banner_icon;
    /// <summary>
    /// Starts null. Read replaces it with a fresh list only when field 7 arrives as a list, and
    /// Write omits it while it is null, even if its flag is set.
    /// </summary>
    private System.Collections.Generic.List<WorldCollectResponse> _dungeonPlunder;

    /// <summary>
    /// The setter marks field 1 present, so assigning 0 still counts as set and Write will then
    /// send the zero.
    /// </summary>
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

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public int Fighting
    {
      get
      {
        return _fighting;
      }
      set
      {
        __isset.fighting = true;
        this._fighting = value;
      }
    }

    public int Banner_icon
    {
      get
      {
        return _banner_icon;
      }
      set
      {
        __isset.banner_icon = true;
        this._banner_icon = value;
      }
    }

    public System.Collections.Generic.List<WorldCollectResponse> DungeonPlunder
    {
      get
      {
        return _dungeonPlunder;
      }
      set
      {
        __isset.dungeonPlunder = true;
        this._dungeonPlunder = value;
      }
    }


    /// <summary>
    /// Presence flags, one per field, all false on a new instance. Setters turn them on and nothing
    /// in this class turns them off, so dropping a field from output means clearing its flag
    /// directly. Because Isset is a struct, edits must go through __isset itself and not through a
    /// local copy.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool name;
      public bool level;
      public bool image;
      public bool fighting;
      public bool banner_icon;
      public bool dungeonPlunder;
    }

    public NewPlunderPlayerResponse() {
    }

    /// <summary>
    /// Fills this instance from iprot until the Stop marker. Fields absent from the stream keep
    /// their current values and flags, so reading into a reused object can leave earlier data
    /// beside the new.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct; apart from exceptions thrown by the protocol, this is the only
        // exit from the loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by field ID alone, and each case also checks the wire type. For example,
        // field 3 sent as a string is skipped and Level stays unchanged, rather than being misread
        // as an int.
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
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Banner_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 7 appears twice only the last
                // list is kept.
                DungeonPlunder = new System.Collections.Generic.List<WorldCollectResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header. Each element is a whole nested struct
                // whose Read consumes the stream up to its own Stop marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  WorldCollectResponse _elem3;
                  _elem3 = new WorldCollectResponse();
                  _elem3.Read(iprot);
                  DungeonPlunder.Add(_elem3);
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
        // Runs after every field, including skipped ones, so the protocol's field framing stays
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each flagged field in ID order, then Stop and the struct end.
    /// The reader depends on that Stop to leave its loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewPlunderPlayerResponse");
      oprot.WriteStructBegin(struc);
      // One TField object serves every field; Name, Type and ID are all overwritten before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // A reference field needs both a non-null value and its flag. Setting Name to null leaves
      // the flag on but sends nothing.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting) {
        field.Name = "fighting";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting);
        oprot.WriteFieldEnd();
      }
      if (__isset.banner_icon) {
        field.Name = "banner_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Banner_icon);
        oprot.WriteFieldEnd();
      }
      if (DungeonPlunder != null && __isset.dungeonPlunder) {
        field.Name = "dungeonPlunder";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // The header records the Struct element type and the count up front, so the reader knows
          // how many nested structs follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DungeonPlunder.Count));
          foreach (WorldCollectResponse _iter4 in DungeonPlunder)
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

    /// <summary>
    /// Prints every value whether or not its flag is set, so unset ints show as 0 and a null Name
    /// adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewPlunderPlayerResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Fighting: ");
      __sb.Append(Fighting);
      __sb.Append(",Banner_icon: ");
      __sb.Append(Banner_icon);
      __sb.Append(",DungeonPlunder: ");
      __sb.Append(DungeonPlunder);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
