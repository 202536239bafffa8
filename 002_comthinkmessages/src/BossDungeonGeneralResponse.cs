/*
 * Holds one entry of the boss dungeon general list: an int id, a nested
 * DungeonGeneralModelResponse and a locked flag, each tracked in __isset by its setter. Read and
 * Write use field IDs 1 to 3. The nested struct reads and writes itself on the same protocol, so
 * its encoding sits inside this one.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossDungeonGeneralResponse : Thrift.Protocol.TBase
  {
    private int _general_id;
    private DungeonGeneralModelResponse _dungeonGeneralModelResponse;
    private bool _isLocked;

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

    public DungeonGeneralModelResponse DungeonGeneralModelResponse
    {
      get
      {
        return _dungeonGeneralModelResponse;
      }
      set
      {
        __isset.dungeonGeneralModelResponse = true;
        this._dungeonGeneralModelResponse = value;
      }
    }

    public bool IsLocked
    {
      get
      {
        return _isLocked;
      }
      set
      {
        __isset.isLocked = true;
        this._isLocked = value;
      }
    }


    /// <summary>
    /// All flags start false, and Write sends a field only when its flag is set.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool dungeonGeneralModelResponse;
      public bool isLocked;
    }

    public BossDungeonGeneralResponse() {
    }

    /// <summary>
    /// Called both directly and by BossDungeonGeneralListResponse.Read for each list element. It
    /// must consume exactly one struct, up to its stop marker, so the parent's list loop stays
    /// aligned.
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new nested object is created before reading, so an earlier one is never partly
              // overwritten.
              DungeonGeneralModelResponse = new DungeonGeneralModelResponse();
              DungeonGeneralModelResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 must arrive as Bool. Any other type is skipped, and IsLocked keeps its
            // current value.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsLocked = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossDungeonGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // The nested struct needs both the flag and a non-null value. It then writes its own header,
      // fields and stop marker inside field 2.
      if (DungeonGeneralModelResponse != null && __isset.dungeonGeneralModelResponse) {
        field.Name = "dungeonGeneralModelResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        DungeonGeneralModelResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // A flagged false is still written, so the receiver's flag tells an explicit false apart
      // from an absent field.
      if (__isset.isLocked) {
        field.Name = "isLocked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsLocked);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossDungeonGeneralResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",DungeonGeneralModelResponse: ");
      // Only the nested object gets an explicit <null> text, since calling ToString on null would
      // throw.
      __sb.Append(DungeonGeneralModelResponse== null ? "<null>" : DungeonGeneralModelResponse.ToString());
      __sb.Append(",IsLocked: ");
      __sb.Append(IsLocked);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
