/*
 * Holds a dungeon id and name and converts them to and from a Thrift protocol stream. Each
 * property setter marks its flag in __isset. Write emits only flagged fields, and the name must
 * also be non-null. Read fills properties through those same setters, so a round trip keeps track
 * of which fields were present. ToString prints the stored values whether or not they were set.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonWarResponse : Thrift.Protocol.TBase
  {
    private int _dungeon_id;
    private string _dungeon_name;

    public int Dungeon_id
    {
      get
      {
        return _dungeon_id;
      }
      set
      {
        __isset.dungeon_id = true;
        this._dungeon_id = value;
      }
    }

    public string Dungeon_name
    {
      get
      {
        return _dungeon_name;
      }
      set
      {
        __isset.dungeon_name = true;
        this._dungeon_name = value;
      }
    }


    /// <summary>
    /// One presence flag per field. The flags start false, only the property setters set them, and
    /// Read never clears them, so reading into a reused object keeps earlier fields that the new
    /// stream leaves out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dungeon_id;
      public bool dungeon_name;
    }

    public DungeonWarResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field marks the end of the struct and ends the loop. Before it, fields may arrive
        // in any order, because the switch routes each one by ID.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with ID 1 but a type other than I32 is skipped, which leaves Dungeon_id and
            // its flag untouched.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Dungeon_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Dungeon_name = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonWarResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeon_id) {
        field.Name = "dungeon_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Dungeon_id);
        oprot.WriteFieldEnd();
      }
      // The name needs both a set flag and a non-null value. Assigning null through the setter
      // raises the flag, but this check still keeps the field off the wire.
      if (Dungeon_name != null && __isset.dungeon_name) {
        field.Name = "dungeon_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Dungeon_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonWarResponse(");
      __sb.Append("Dungeon_id: ");
      __sb.Append(Dungeon_id);
      __sb.Append(",Dungeon_name: ");
      __sb.Append(Dungeon_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
