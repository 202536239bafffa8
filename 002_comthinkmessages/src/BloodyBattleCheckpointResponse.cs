/*
 * Describes one checkpoint entry (ints, strings and two bools over IDs 1 to 9) and converts it to
 * and from a Thrift protocol. Each property setter records presence in __isset. Read fills
 * properties from whatever field IDs arrive, in any order, skipping unknown or mistyped ones, and
 * Write sends back only the fields whose flag is set. The two bool fields show why the flags
 * matter: false is both the default and a valid value, and only __isset tells them apart.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BloodyBattleCheckpointResponse : Thrift.Protocol.TBase
  {
    private int _dungeonId;
    private int _image;
    private string _checkpointName;
    private int _progress_num;
    private int _max_num;
    private int _starLevel;
    /// <summary>
    /// HasAward and Canfight default to false. Whether a false was actually supplied is recorded
    /// only in __isset.hasAward and __isset.canfight.
    /// </summary>
    private bool _hasAward;
    private string _unlock_desc;
    private bool _canfight;

    public int DungeonId
    {
      get
      {
        return _dungeonId;
      }
      set
      {
        __isset.dungeonId = true;
        this._dungeonId = value;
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

    public string CheckpointName
    {
      get
      {
        return _checkpointName;
      }
      set
      {
        // Like every setter here, this raises the flag unconditionally, even for a null or empty
        // string. Write skips the field only when the value is null.
        __isset.checkpointName = true;
        this._checkpointName = value;
      }
    }

    public int Progress_num
    {
      get
      {
        return _progress_num;
      }
      set
      {
        __isset.progress_num = true;
        this._progress_num = value;
      }
    }

    public int Max_num
    {
      get
      {
        return _max_num;
      }
      set
      {
        __isset.max_num = true;
        this._max_num = value;
      }
    }

    public int StarLevel
    {
      get
      {
        return _starLevel;
      }
      set
      {
        __isset.starLevel = true;
        this._starLevel = value;
      }
    }

    public bool HasAward
    {
      get
      {
        return _hasAward;
      }
      set
      {
        __isset.hasAward = true;
        this._hasAward = value;
      }
    }

    public string Unlock_desc
    {
      get
      {
        return _unlock_desc;
      }
      set
      {
        __isset.unlock_desc = true;
        this._unlock_desc = value;
      }
    }

    public bool Canfight
    {
      get
      {
        return _canfight;
      }
      set
      {
        __isset.canfight = true;
        this._canfight = value;
      }
    }


    /// <summary>
    /// Flags are plain public fields. After Read, code can test them to see which values were
    /// actually received. Setting one without assigning the value makes Write send the current
    /// default, for example 0 for Max_num or false for HasAward.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dungeonId;
      public bool image;
      public bool checkpointName;
      public bool progress_num;
      public bool max_num;
      public bool starLevel;
      public bool hasAward;
      public bool unlock_desc;
      public bool canfight;
    }

    public BloodyBattleCheckpointResponse() {
    }

    /// <summary>
    /// Fields may arrive in any order and in any subset. Each recognised field is assigned through
    /// its setter, so its flag ends up true, while missing fields keep whatever the instance held
    /// before.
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
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              CheckpointName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Progress_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              StarLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Bool fields are accepted only with wire type Bool. An int 1 sent as ID 7 is skipped,
            // and HasAward stays unset rather than becoming true.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              HasAward = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Unlock_desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Canfight = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as a 10, are skipped along with their whole value, including any
          // nested structs or collections, so the next field header is read from the right
          // position.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields 1 to 9 in ascending order, each only when flagged, and the two strings only
    /// when they are also non-null.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleCheckpointResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (CheckpointName != null && __isset.checkpointName) {
        field.Name = "checkpointName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CheckpointName);
        oprot.WriteFieldEnd();
      }
      // Numeric fields have no range rule here: any int, negative included, is written exactly as
      // stored.
      if (__isset.progress_num) {
        field.Name = "progress_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Progress_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_num) {
        field.Name = "max_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.starLevel) {
        field.Name = "starLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StarLevel);
        oprot.WriteFieldEnd();
      }
      // A flagged HasAward of false is still written, so the reader gets an explicit false with
      // its flag set. An unflagged field, by contrast, never reaches the reader at all.
      if (__isset.hasAward) {
        field.Name = "hasAward";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HasAward);
        oprot.WriteFieldEnd();
      }
      if (Unlock_desc != null && __isset.unlock_desc) {
        field.Name = "unlock_desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Unlock_desc);
        oprot.WriteFieldEnd();
      }
      if (__isset.canfight) {
        field.Name = "canfight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Canfight);
        oprot.WriteFieldEnd();
      }
      // Ends the field list; Read's loop depends on this marker to stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appends all nine values in declaration order regardless of their flags. Bools render as True
    /// or False via Boolean.ToString, and unset ints appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BloodyBattleCheckpointResponse(");
      __sb.Append("DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",CheckpointName: ");
      __sb.Append(CheckpointName);
      __sb.Append(",Progress_num: ");
      __sb.Append(Progress_num);
      __sb.Append(",Max_num: ");
      __sb.Append(Max_num);
      __sb.Append(",StarLevel: ");
      __sb.Append(StarLevel);
      __sb.Append(",HasAward: ");
      __sb.Append(HasAward);
      __sb.Append(",Unlock_desc: ");
      __sb.Append(Unlock_desc);
      __sb.Append(",Canfight: ");
      __sb.Append(Canfight);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
