/*
 * Carries a dungeon instance id and a number as Thrift I32 fields 1 and 2. Setting a property
 * flags it in __isset. Write emits only the flagged values followed by Stop. Read assigns incoming
 * values through the setters and skips unknown IDs and mismatched types. Number is field ID 2 here
 * but ID 8 in PersonsDungeonResponse, so the two structs cannot be read as each other.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PersonsDungeonUpdateNumberResponse : Thrift.Protocol.TBase
  {
    private int _dungeon_instance_id;
    private int _number;

    public int Dungeon_instance_id
    {
      get
      {
        return _dungeon_instance_id;
      }
      set
      {
        __isset.dungeon_instance_id = true;
        this._dungeon_instance_id = value;
      }
    }

    public int Number
    {
      get
      {
        return _number;
      }
      set
      {
        __isset.number = true;
        this._number = value;
      }
    }


    /// <summary>
    /// Presence flags for the two fields. Because 0 is the default for both, a flag is the only way
    /// to tell whether a value was supplied.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dungeon_instance_id;
      public bool number;
    }

    public PersonsDungeonUpdateNumberResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Loops field by field until a Stop header. Fields that never arrive keep their prior
        // values and flags.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Number is accepted only as I32; any other wire type under ID 2 is skipped and leaves
          // it unset.
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PersonsDungeonUpdateNumberResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeon_instance_id) {
        field.Name = "dungeon_instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_instance_id);
        oprot.WriteFieldEnd();
      }
      // Sent whenever flagged, even if the value is 0. An unflagged Number is omitted entirely.
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values regardless of flags, so an unset field shows as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PersonsDungeonUpdateNumberResponse(");
      __sb.Append("Dungeon_instance_id: ");
      __sb.Append(Dungeon_instance_id);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
