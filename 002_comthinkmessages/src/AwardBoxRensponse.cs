/*
 * Carries one award box record and converts it to and from the Thrift wire format. The record
 * holds dungeon and map IDs, an award ID, a has-box flag and a nested ResourceListResponse. Every
 * setter raises its own __isset flag. Write sends the integer and bool fields whenever their flag
 * is raised, and sends the nested struct only when it is also non-null. Read decodes fields by ID
 * through the setters and passes field 5 to ResourceListResponse.Read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AwardBoxRensponse : Thrift.Protocol.TBase
  {
    private int _dungeonId;
    private int _dungeonMapID;
    private int _award_id;
    private bool _isHasBox;
    private ResourceListResponse _resourceList;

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

    public int Award_id
    {
      get
      {
        return _award_id;
      }
      set
      {
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    public bool IsHasBox
    {
      get
      {
        return _isHasBox;
      }
      set
      {
        __isset.isHasBox = true;
        this._isHasBox = value;
      }
    }

    public ResourceListResponse ResourceList
    {
      get
      {
        return _resourceList;
      }
      set
      {
        __isset.resourceList = true;
        this._resourceList = value;
      }
    }


    /// <summary>
    /// All flags start false. A field set to its default value, such as IsHasBox = false, is still
    /// flagged and therefore written. This lets a receiver tell an explicit false apart from an
    /// absent field.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dungeonId;
      public bool dungeonMapID;
      public bool award_id;
      public bool isHasBox;
      public bool resourceList;
    }

    public AwardBoxRensponse() {
    }

    /// <summary>
    /// A field whose wire type differs from the expected one is skipped, and its property and flag
    /// stay unchanged. For example, an I64 under ID 1 leaves DungeonId as it was.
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
              DungeonMapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsHasBox = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh ResourceListResponse is created before reading, so decoded data never
              // merges into an instance assigned earlier.
              ResourceList = new ResourceListResponse();
              ResourceList.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardBoxRensponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields go out in ID order, 1 to 5. If only DungeonId = 7 and IsHasBox = true were
      // assigned, the output is field 1 (I32 7), then field 4 (true), then Stop.
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonMapID) {
        field.Name = "dungeonMapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonMapID);
        oprot.WriteFieldEnd();
      }
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.isHasBox) {
        field.Name = "isHasBox";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsHasBox);
        oprot.WriteFieldEnd();
      }
      // Assigning null to ResourceList raises its flag, but this check still skips it. The field
      // is then absent from the output rather than sent as an empty struct.
      if (ResourceList != null && __isset.resourceList) {
        field.Name = "resourceList";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        ResourceList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AwardBoxRensponse(");
      __sb.Append("DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",DungeonMapID: ");
      __sb.Append(DungeonMapID);
      __sb.Append(",Award_id: ");
      __sb.Append(Award_id);
      __sb.Append(",IsHasBox: ");
      __sb.Append(IsHasBox);
      __sb.Append(",ResourceList: ");
      // The nested value is printed through its own ToString, or as "<null>" when it is not
      // assigned.
      __sb.Append(ResourceList== null ? "<null>" : ResourceList.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
