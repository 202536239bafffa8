/*
 * Holds an eight-field message of int values plus a nested list of GVGHarmTargetResponse structs,
 * mapped to Thrift fields 1 to 8. Each setter raises its __isset flag, and Write emits only
 * flagged fields. For the list, Write also requires a non-null reference and writes each element
 * through that element's own Write. Read rebuilds the list by creating and reading one element per
 * entry in the list header. Other recognised fields are read as I32, and mismatched or unknown
 * fields are skipped.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVGActionResponse : Thrift.Protocol.TBase
  {
    private int _actionType;
    private int _cell_x;
    private int _cell_y;
    /// <summary>
    /// The only reference-typed field, and it starts null. The other fields default to 0.
    /// </summary>
    private System.Collections.Generic.List<GVGHarmTargetResponse> _gvgHarmTargetList;
    private int _move_cell_x;
    private int _move_cell_y;
    private int _objectID;
    private int _skill_id;

    public int ActionType
    {
      get
      {
        return _actionType;
      }
      set
      {
        __isset.actionType = true;
        this._actionType = value;
      }
    }

    public int Cell_x
    {
      get
      {
        return _cell_x;
      }
      set
      {
        __isset.cell_x = true;
        this._cell_x = value;
      }
    }

    public int Cell_y
    {
      get
      {
        return _cell_y;
      }
      set
      {
        __isset.cell_y = true;
        this._cell_y = value;
      }
    }

    public System.Collections.Generic.List<GVGHarmTargetResponse> GvgHarmTargetList
    {
      get
      {
        return _gvgHarmTargetList;
      }
      set
      {
        // The flag is raised even for a null list. Write still omits field 4 then, because it also
        // checks for null.
        __isset.gvgHarmTargetList = true;
        this._gvgHarmTargetList = value;
      }
    }

    public int Move_cell_x
    {
      get
      {
        return _move_cell_x;
      }
      set
      {
        __isset.move_cell_x = true;
        this._move_cell_x = value;
      }
    }

    public int Move_cell_y
    {
      get
      {
        return _move_cell_y;
      }
      set
      {
        __isset.move_cell_y = true;
        this._move_cell_y = value;
      }
    }

    public int ObjectID
    {
      get
      {
        return _objectID;
      }
      set
      {
        __isset.objectID = true;
        this._objectID = value;
      }
    }

    public int Skill_id
    {
      get
      {
        return _skill_id;
      }
      set
      {
        __isset.skill_id = true;
        this._skill_id = value;
      }
    }


    /// <summary>
    /// Flags are only raised, by setters and by Read. Reusing an instance keeps flags from earlier
    /// use.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool actionType;
      public bool cell_x;
      public bool cell_y;
      public bool gvgHarmTargetList;
      public bool move_cell_x;
      public bool move_cell_y;
      public bool objectID;
      public bool skill_id;
    }

    public GVGActionResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // One header per field. The loop ends only on the Stop type, so field count and order in
        // the stream are not fixed.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // Each case accepts its ID only with the expected wire type. Otherwise the field is
          // skipped and the property keeps its prior value.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ActionType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cell_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cell_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 must arrive as a List. Any other type is skipped below.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any existing one, so reading twice does not accumulate
                // targets.
                GvgHarmTargetList = new System.Collections.Generic.List<GVGHarmTargetResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header. A count of 0 leaves an empty list
                // that is still flagged.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  GVGHarmTargetResponse _elem3;
                  _elem3 = new GVGHarmTargetResponse();
                  // Each element reads its own struct from the same protocol. The stream position
                  // advances past that element before the next iteration.
                  _elem3.Read(iprot);
                  GvgHarmTargetList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Move_cell_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Move_cell_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Skill_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed through Skip so the fields after them still line up.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVGActionResponse");
      oprot.WriteStructBegin(struc);
      // The one TField object is reused. Each block below overwrites Name, Type and ID before
      // writing.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Int fields have no null state. Only the flag decides, so an assigned 0 is still sent.
      if (__isset.actionType) {
        field.Name = "actionType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ActionType);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell_x) {
        field.Name = "cell_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cell_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell_y) {
        field.Name = "cell_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cell_y);
        oprot.WriteFieldEnd();
      }
      // Both a non-null list and a raised flag are required. A flagged empty list is written as a
      // zero-length list.
      if (GvgHarmTargetList != null && __isset.gvgHarmTargetList) {
        field.Name = "gvgHarmTargetList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header promises Count structs. The loop must write each one and add nothing else
          // before WriteListEnd.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GvgHarmTargetList.Count));
          foreach (GVGHarmTargetResponse _iter4 in GvgHarmTargetList)
          {
            // Each element must not be null here, since its own Write is called directly on it.
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Fields 5 to 8 follow the list in ascending ID order.
      if (__isset.move_cell_x) {
        field.Name = "move_cell_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Move_cell_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.move_cell_y) {
        field.Name = "move_cell_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Move_cell_y);
        oprot.WriteFieldEnd();
      }
      if (__isset.objectID) {
        field.Name = "objectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ObjectID);
        oprot.WriteFieldEnd();
      }
      if (__isset.skill_id) {
        field.Name = "skill_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Skill_id);
        oprot.WriteFieldEnd();
      }
      // Stop ends the struct. It is what terminates the reader's loop on the other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVGActionResponse(");
      __sb.Append("ActionType: ");
      __sb.Append(ActionType);
      __sb.Append(",Cell_x: ");
      __sb.Append(Cell_x);
      __sb.Append(",Cell_y: ");
      __sb.Append(Cell_y);
      __sb.Append(",GvgHarmTargetList: ");
      // List<T> does not override ToString, so this prints the list's type name, not the
      // individual targets.
      __sb.Append(GvgHarmTargetList);
      __sb.Append(",Move_cell_x: ");
      __sb.Append(Move_cell_x);
      __sb.Append(",Move_cell_y: ");
      __sb.Append(Move_cell_y);
      __sb.Append(",ObjectID: ");
      __sb.Append(ObjectID);
      __sb.Append(",Skill_id: ");
      __sb.Append(Skill_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
