/*
 * Holds one dungeon entry and converts it to and from a Thrift protocol stream through Read and
 * Write. It has seventeen optional fields, numbered 1 to 17. Each setter records in __isset that
 * its field was assigned, and Write emits only those flagged fields, in ascending ID order. String
 * fields and the nested ResourceListResponse are also left out when null. Read assigns through the
 * setters, so a decoded object carries flags for exactly the fields present on the wire. A
 * DungeonMapResponse reads and writes its list of these entries by calling this class's Read and
 * Write once per element.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonModelResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Fields 1 to 5 are plain 32-bit integers. They have no range checks, and any int value is
    /// carried unchanged.
    /// </summary>
    private int _arrowhead_rx;
    private int _arrowhead_ry;
    private int _arrowhead_rz;
    private int _arrowhead_x;
    private int _arrowhead_y;
    private int _dungeonId;
    private int _dungeonMapID;
    private string _dungeonMapName;
    /// <summary>
    /// A single unsigned byte, carried as Thrift type Byte under field ID 9.
    /// </summary>
    private byte _dungeonType;
    private int _imageID;
    private bool _isCanFight;
    /// <summary>
    /// For the bool fields, the flag is the only way to tell an explicit false from a value that
    /// was never set, because both read back as false.
    /// </summary>
    private bool _isCanReceiveAward;
    private bool _isCapture;
    /// <summary>
    /// A nested struct, reference-typed and null until it is assigned or read from the stream.
    /// </summary>
    private ResourceListResponse _resource;
    private string _stateDesc;
    private int _where_x;
    private int _where_y;

    public int Arrowhead_rx
    {
      get
      {
        return _arrowhead_rx;
      }
      set
      {
        // Every setter follows the same pattern: raise the flag, then store the value. Assigning
        // the current value again still marks the field present.
        __isset.arrowhead_rx = true;
        this._arrowhead_rx = value;
      }
    }

    public int Arrowhead_ry
    {
      get
      {
        return _arrowhead_ry;
      }
      set
      {
        __isset.arrowhead_ry = true;
        this._arrowhead_ry = value;
      }
    }

    public int Arrowhead_rz
    {
      get
      {
        return _arrowhead_rz;
      }
      set
      {
        __isset.arrowhead_rz = true;
        this._arrowhead_rz = value;
      }
    }

    public int Arrowhead_x
    {
      get
      {
        return _arrowhead_x;
      }
      set
      {
        __isset.arrowhead_x = true;
        this._arrowhead_x = value;
      }
    }

    public int Arrowhead_y
    {
      get
      {
        return _arrowhead_y;
      }
      set
      {
        __isset.arrowhead_y = true;
        this._arrowhead_y = value;
      }
    }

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

    public int DungeonMapID
    {
      get
      {
        return _dungeonMapID;
      }
      set
      {
        __isset.dungeonMapID = true;
        this._dungeonMapID = value;
      }
    }

    public string DungeonMapName
    {
      get
      {
        return _dungeonMapName;
      }
      set
      {
        // A null assignment still raises the flag, but the null check in Write keeps the field off
        // the wire.
        __isset.dungeonMapName = true;
        this._dungeonMapName = value;
      }
    }

    public byte DungeonType
    {
      get
      {
        return _dungeonType;
      }
      set
      {
        __isset.dungeonType = true;
        this._dungeonType = value;
      }
    }

    public int ImageID
    {
      get
      {
        return _imageID;
      }
      set
      {
        __isset.imageID = true;
        this._imageID = value;
      }
    }

    public bool IsCanFight
    {
      get
      {
        return _isCanFight;
      }
      set
      {
        __isset.isCanFight = true;
        this._isCanFight = value;
      }
    }

    public bool IsCanReceiveAward
    {
      get
      {
        return _isCanReceiveAward;
      }
      set
      {
        __isset.isCanReceiveAward = true;
        this._isCanReceiveAward = value;
      }
    }

    public bool IsCapture
    {
      get
      {
        return _isCapture;
      }
      set
      {
        __isset.isCapture = true;
        this._isCapture = value;
      }
    }

    public ResourceListResponse Resource
    {
      get
      {
        return _resource;
      }
      set
      {
        // As with the strings, a flagged null Resource is left out by Write.
        __isset.resource = true;
        this._resource = value;
      }
    }

    public string StateDesc
    {
      get
      {
        return _stateDesc;
      }
      set
      {
        __isset.stateDesc = true;
        this._stateDesc = value;
      }
    }

    public int Where_x
    {
      get
      {
        return _where_x;
      }
      set
      {
        __isset.where_x = true;
        this._where_x = value;
      }
    }

    public int Where_y
    {
      get
      {
        return _where_y;
      }
      set
      {
        __isset.where_y = true;
        this._where_y = value;
      }
    }


    /// <summary>
    /// Flags default to false. They are raised only by the setters, which Read also uses; nothing
    /// here ever lowers them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool arrowhead_rx;
      public bool arrowhead_ry;
      public bool arrowhead_rz;
      public bool arrowhead_x;
      public bool arrowhead_y;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool dungeonMapName;
      public bool dungeonType;
      public bool imageID;
      public bool isCanFight;
      public bool isCanReceiveAward;
      public bool isCapture;
      public bool resource;
      public bool stateDesc;
      public bool where_x;
      public bool where_y;
    }

    /// <summary>
    /// A new instance has no flags raised, so Write would emit an empty struct.
    /// </summary>
    public DungeonModelResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Reads headers until Stop. Each known ID is accepted only with its expected type; otherwise
      // the value is skipped.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // The case numbers must match the IDs that Write uses. For example, where_y is 17 in both,
        // and changing either side alone would send data into the wrong property.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Arrowhead_rx = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Arrowhead_ry = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Arrowhead_rz = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Arrowhead_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Arrowhead_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              DungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // Field 9 must arrive as Byte. An I32 under that ID is skipped rather than narrowed.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              DungeonType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // Bool fields 11 to 13 are accepted only as Thrift Bool.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanFight = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanReceiveAward = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCapture = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh ResourceListResponse is created for each occurrence, then reads its own
              // fields and its own stop marker from the same stream. Control returns here
              // positioned after that nested struct.
              Resource = new ResourceListResponse();
              Resource.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.String) {
              StateDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Where_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Where_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 18 or above, are skipped whole, whatever their type, including
          // nested structs and lists.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field for both accepted and skipped values before the next header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonModelResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every block. Each block overwrites Name, Type and ID, so a block
      // cannot depend on leftovers from an earlier one.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The integer, byte and bool fields are guarded by their flag alone. A flagged 0 or false is
      // written, and an unflagged value is not.
      if (__isset.arrowhead_rx) {
        field.Name = "arrowhead_rx";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Arrowhead_rx);
        oprot.WriteFieldEnd();
      }
      if (__isset.arrowhead_ry) {
        field.Name = "arrowhead_ry";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Arrowhead_ry);
        oprot.WriteFieldEnd();
      }
      if (__isset.arrowhead_rz) {
        field.Name = "arrowhead_rz";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Arrowhead_rz);
        oprot.WriteFieldEnd();
      }
      if (__isset.arrowhead_x) {
        field.Name = "arrowhead_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Arrowhead_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.arrowhead_y) {
        field.Name = "arrowhead_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Arrowhead_y);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      // Strings need two things to be written: the flag must be raised and the value must be
      // non-null.
      if (DungeonMapName != null && __isset.dungeonMapName) {
        field.Name = "dungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DungeonMapName);
        oprot.WriteFieldEnd();
      }
      // Written with WriteByte, matching the Byte type that Read expects for ID 9.
      if (__isset.dungeonType) {
        field.Name = "dungeonType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(DungeonType);
        oprot.WriteFieldEnd();
      }
      if (__isset.imageID) {
        field.Name = "imageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ImageID);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanFight) {
        field.Name = "isCanFight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanFight);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanReceiveAward) {
        field.Name = "isCanReceiveAward";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanReceiveAward);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCapture) {
        field.Name = "isCapture";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCapture);
        oprot.WriteFieldEnd();
      }
      // The nested struct is written between WriteFieldBegin and WriteFieldEnd, and its own Write
      // adds its own stop marker.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Same rule as dungeonMapName: flagged and non-null.
      if (StateDesc != null && __isset.stateDesc) {
        field.Name = "stateDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StateDesc);
        oprot.WriteFieldEnd();
      }
      if (__isset.where_x) {
        field.Name = "where_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Where_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.where_y) {
        field.Name = "where_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Where_y);
        oprot.WriteFieldEnd();
      }
      // Ends the struct. A reader's loop, including the one in DungeonMapResponse's list reading,
      // depends on this marker to stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all seventeen values whether or not they are flagged, so unset fields show their
    /// defaults (0, false or empty).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonModelResponse(");
      __sb.Append("Arrowhead_rx: ");
      __sb.Append(Arrowhead_rx);
      __sb.Append(",Arrowhead_ry: ");
      __sb.Append(Arrowhead_ry);
      __sb.Append(",Arrowhead_rz: ");
      __sb.Append(Arrowhead_rz);
      __sb.Append(",Arrowhead_x: ");
      __sb.Append(Arrowhead_x);
      __sb.Append(",Arrowhead_y: ");
      __sb.Append(Arrowhead_y);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",DungeonMapName: ");
      __sb.Append(DungeonMapName);
      __sb.Append(",DungeonType: ");
      // The byte prints as its decimal number.
      __sb.Append(DungeonType);
      __sb.Append(",ImageID: ");
      __sb.Append(ImageID);
      __sb.Append(",IsCanFight: ");
      __sb.Append(IsCanFight);
      __sb.Append(",IsCanReceiveAward: ");
      __sb.Append(IsCanReceiveAward);
      __sb.Append(",IsCapture: ");
      __sb.Append(IsCapture);
      __sb.Append(",Resource: ");
      // Resource is the only field given an explicit "<null>" marker. Null strings append nothing.
      __sb.Append(Resource== null ? "<null>" : Resource.ToString());
      __sb.Append(",StateDesc: ");
      __sb.Append(StateDesc);
      __sb.Append(",Where_x: ");
      __sb.Append(Where_x);
      __sb.Append(",Where_y: ");
      __sb.Append(Where_y);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
