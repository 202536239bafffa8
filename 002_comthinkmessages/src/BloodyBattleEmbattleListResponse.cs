/*
 * Bundles a named general with a list of nested BloodyBattleEmbattleResponse records, plus several
 * IDs and a description, and serialises them over a Thrift protocol. Read decodes field 2 by
 * creating one nested object per list element and letting that object's own Read consume the
 * element. Write mirrors this by calling each element's Write inside a list header. As with the
 * scalar fields, the __isset flags raised by the setters decide what Write emits, and the list
 * must also be non-null to be sent.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BloodyBattleEmbattleListResponse : Thrift.Protocol.TBase
  {
    private string _general_name;
    /// <summary>
    /// Each element is a whole nested struct. The setter stores the reference it is given, so this
    /// object and the caller share the same list.
    /// </summary>
    private System.Collections.Generic.List<BloodyBattleEmbattleResponse> _monsterEmbattleResponseList;
    private int _dungeonId;
    private int _dungeonMapID;
    private int _dungeon_general_id;
    private string _generalDesc;

    public string General_name
    {
      get
      {
        return _general_name;
      }
      set
      {
        __isset.general_name = true;
        this._general_name = value;
      }
    }

    public System.Collections.Generic.List<BloodyBattleEmbattleResponse> MonsterEmbattleResponseList
    {
      get
      {
        return _monsterEmbattleResponseList;
      }
      set
      {
        // Changing the list's contents after assignment does not touch the flag, but because the
        // flag is already true, those changes are what Write sends.
        __isset.monsterEmbattleResponseList = true;
        this._monsterEmbattleResponseList = value;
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

    public string GeneralDesc
    {
      get
      {
        return _generalDesc;
      }
      set
      {
        __isset.generalDesc = true;
        this._generalDesc = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_name;
      public bool monsterEmbattleResponseList;
      public bool dungeonId;
      public bool dungeonMapID;
      public bool dungeon_general_id;
      public bool generalDesc;
    }

    public BloodyBattleEmbattleListResponse() {
    }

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
            if (field.Type == Thrift.Protocol.TType.String) {
              General_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list is created for every occurrence of field 2, so if the input repeats
                // field 2, only the last list is kept.
                MonsterEmbattleResponseList = new System.Collections.Generic.List<BloodyBattleEmbattleResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  BloodyBattleEmbattleResponse _elem3;
                  // Each element gets a new instance whose Read consumes one complete struct up to
                  // its own Stop marker, leaving the stream at the next element. The list header's
                  // count, not a terminator, decides how many elements are read.
                  _elem3 = new BloodyBattleEmbattleResponse();
                  _elem3.Read(iprot);
                  MonsterEmbattleResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_general_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralDesc = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BloodyBattleEmbattleListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (General_name != null && __isset.general_name) {
        field.Name = "general_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_name);
        oprot.WriteFieldEnd();
      }
      // An empty but non-null list is still written, as a header with count 0, and Read turns it
      // back into an empty list with its flag set. A null list is omitted and reads back as null.
      if (MonsterEmbattleResponseList != null && __isset.monsterEmbattleResponseList) {
        field.Name = "monsterEmbattleResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count. With three elements it
          // announces 3, and exactly three struct bodies follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MonsterEmbattleResponseList.Count));
          foreach (BloodyBattleEmbattleResponse _iter4 in MonsterEmbattleResponseList)
          {
            // Each element writes its own flagged fields and Stop marker, so nested elements
            // follow the same presence rules as this struct.
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeon_general_id) {
        field.Name = "dungeon_general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_general_id);
        oprot.WriteFieldEnd();
      }
      if (GeneralDesc != null && __isset.generalDesc) {
        field.Name = "generalDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralDesc);
        oprot.WriteFieldEnd();
      }
      // Terminates the outer struct after any nested list, so a reader knows where this record
      // ends even though each element had its own Stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BloodyBattleEmbattleListResponse(");
      __sb.Append("General_name: ");
      __sb.Append(General_name);
      __sb.Append(",MonsterEmbattleResponseList: ");
      // The list is appended as an object, which yields the list type's ToString text rather than
      // each element's, so nested values are not shown.
      __sb.Append(MonsterEmbattleResponseList);
      __sb.Append(",DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",Dungeon_general_id: ");
      __sb.Append(Dungeon_general_id);
      __sb.Append(",GeneralDesc: ");
      __sb.Append(GeneralDesc);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
