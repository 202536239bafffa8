/*
 * Carries six request values as a Thrift struct: a byte reqType, four integer ids and a byte site.
 * Assigning a property raises its __isset flag. Write sends only the flagged fields, in ascending
 * field ID, and ends with a stop marker. Read walks the incoming fields until the stop marker and
 * assigns known ones through the setters, so the flags record what arrived. The field IDs and wire
 * types used in Read and Write are the only link between a value and its position in the stream,
 * so both methods must be changed together.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BloodyBattleRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The byte fields hold 0 to 255 in C#. They are sent with the Byte wire type, and the integer
    /// fields with I32.
    /// </summary>
    private byte _reqType;
    private int _dungeonId;
    private int _dungeonMapID;
    private int _dungeon_general_id;
    private int _general_id;
    private byte _site;

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        // Each setter raises its flag before storing the value, so even a default value such as 0
        // is treated as present.
        __isset.reqType = true;
        this._reqType = value;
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

    public int Dungeon_general_id
    {
      get
      {
        return _dungeon_general_id;
      }
      set
      {
        __isset.dungeon_general_id = true;
        this._dungeon_general_id = value;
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

    public byte Site
    {
      get
      {
        return _site;
      }
      set
      {
        __isset.site = true;
        this._site = value;
      }
    }


    /// <summary>
    /// Each flag decides whether Write emits the matching field. Clearing a flag omits that field
    /// without altering its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool reqType;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool dungeon_general_id;
      public bool general_id;
      public bool site;
    }

    public BloodyBattleRequest() {
    }

    /// <summary>
    /// Nothing is cleared before reading. Fields missing from the input keep whatever value and
    /// flag the instance already had.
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
            // Field 1 is accepted only as a Byte. An I32 arriving under this ID is skipped,
            // leaving ReqType and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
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
              Dungeon_general_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Site = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by type, so extra fields from a peer do not stop the rest of
          // the struct from being parsed.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs for handled and skipped fields alike, which keeps the protocol's field
        // nesting balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Field order here, 1 through 6, matches the ID numbering. The single TField is rewritten
    /// before each WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // None of the fields is a reference type, so the flag alone decides whether it is written.
      // An instance with no setter calls sends only the stop marker.
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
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
      if (__isset.dungeon_general_id) {
        field.Name = "dungeon_general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_general_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Site);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's field loop for this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all six values whether or not they are flagged. An unset field therefore appears as 0
    /// and cannot be told apart from an explicit 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BloodyBattleRequest(");
      __sb.Append("ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",Dungeon_general_id: ");
      __sb.Append(Dungeon_general_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Site: ");
      __sb.Append(Site);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
