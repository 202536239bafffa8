/*
 * Carries one request naming a dungeon, a dungeon map and a general, plus a one-byte Type, and
 * serializes it through a Thrift protocol. Setters flag each field in __isset. Write sends only
 * the flagged fields, by ID from 1 to 4, and Read sets a property, and so its flag, for each field
 * that arrives with the expected type. All four values are value types, so none of them needs a
 * null check.
 */
namespace com.think.messages
{
  /// <summary>
  /// 通关副本请求
  /// </summary>
  [System.Serializable]
  public class ThroughDungeonRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Read and written as a Thrift Byte in field 1. As a C# byte it stays in the range 0 to 255.
    /// </summary>
    private byte _type;
    private int _dungeonId;
    private int _dungeonMapID;
    private int _general_id;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Any assignment, including 0, marks the field for Write. A request built without setting
        // Type leaves field 1 out entirely rather than sending 0.
        __isset.type = true;
        this._type = value;
      }
    }

    /// <summary>
    /// 副本ID
    /// </summary>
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

    /// <summary>
    /// 副本地图ID
    /// </summary>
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

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }


    /// <summary>
    /// All flags start false on a new instance. Clearing one by hand drops that field from the next
    /// Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool general_id;
    }

    public ThroughDungeonRequest() {
    }

    /// <summary>
    /// Loops over fields until Stop. IDs other than 1 to 4 are skipped, as is a known ID sent with
    /// another wire type. Anything not present keeps its previous value and flag.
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
            // Example: a field 1 sent as an I32 does not match Byte, so it is skipped and Type
            // stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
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

    /// <summary>
    /// Emits the flagged fields in ascending ID order, reusing one TField, then writes the Stop
    /// marker that Read relies on to end its loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ThroughDungeonRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all four values even if they were never assigned, so a 0 here can mean either an
    /// explicit 0 or an unset field.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ThroughDungeonRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
