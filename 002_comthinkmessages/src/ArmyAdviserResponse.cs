/*
 * Describes one adviser record: a name, icon and image ids, a description, a count, a state, a
 * numeric id, and two nested lists of skill and condition entries. It is a Thrift struct with
 * field IDs 1 to 9, read and written as an element of ArmyAdviserListResponse's list. Each
 * property setter raises its __isset flag. Write walks the IDs in order and sends a field only
 * when it is flagged; strings and lists must also be non-null. Read routes fields by ID and wire
 * type through the setters, and for the two lists it builds new List objects and asks each element
 * to read itself.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ArmyAdviserResponse : Thrift.Protocol.TBase
  {
    private string _name;
    private int _iconID;
    private string _description;
    private int _qiaoDaoNum;
    private int _state;
    /// <summary>
    /// Assigning a list stores the caller's reference, not a copy, so later changes to that list
    /// appear in the next Write.
    /// </summary>
    private System.Collections.Generic.List<ArmyAdviserSkillResponse> _skillList;
    private System.Collections.Generic.List<ArmyAdviserConditionResponse> _conditionList;
    private int _image;
    private int _id;

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public int IconID
    {
      get
      {
        return _iconID;
      }
      set
      {
        __isset.iconID = true;
        this._iconID = value;
      }
    }

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }

    public int QiaoDaoNum
    {
      get
      {
        return _qiaoDaoNum;
      }
      set
      {
        __isset.qiaoDaoNum = true;
        this._qiaoDaoNum = value;
      }
    }

    public int State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public System.Collections.Generic.List<ArmyAdviserSkillResponse> SkillList
    {
      get
      {
        return _skillList;
      }
      set
      {
        __isset.skillList = true;
        this._skillList = value;
      }
    }

    public System.Collections.Generic.List<ArmyAdviserConditionResponse> ConditionList
    {
      get
      {
        return _conditionList;
      }
      set
      {
        __isset.conditionList = true;
        this._conditionList = value;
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

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }


    /// <summary>
    /// Nine presence flags, one per field. A flag stays set even after its value is changed back to
    /// a default.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool name;
      public bool iconID;
      public bool description;
      public bool qiaoDaoNum;
      public bool state;
      public bool skillList;
      public bool conditionList;
      public bool image;
      public bool id;
    }

    public ArmyAdviserResponse() {
    }

    /// <summary>
    /// Fields may arrive in any order because each one is matched by ID. Fields missing from the
    /// input keep their current values, so a fresh instance leaves them at their defaults and
    /// unflagged.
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
            // The same type rule applies to every ID below: a field with a mismatched type is
            // skipped, and its target is left untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              QiaoDaoNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Field 6 is read as a list whose elements are each decoded by
            // ArmyAdviserSkillResponse.Read. Read uses only the count from the TList header and
            // does not check its element type.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                SkillList = new System.Collections.Generic.List<ArmyAdviserSkillResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ArmyAdviserSkillResponse _elem3;
                  _elem3 = new ArmyAdviserSkillResponse();
                  _elem3.Read(iprot);
                  SkillList.Add(_elem3);
                }
                // ReadListEnd closes the header opened by ReadListBegin. The two calls must pair
                // even for an empty list, where the loop body never runs.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ConditionList = new System.Collections.Generic.List<ArmyAdviserConditionResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                // The separate counters _list4 and _i5 keep this loop apart from the skill loop
                // above. With a count of 2, two condition structs are read, each ending at its own
                // Stop marker.
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ArmyAdviserConditionResponse _elem6;
                  _elem6 = new ArmyAdviserConditionResponse();
                  _elem6.Read(iprot);
                  ConditionList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs such as 10 are skipped by their declared type, so an unknown list or
          // nested struct is passed over as a whole.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ArmyAdviserResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A flagged but null Name is left out, so the reading side keeps its own Name unchanged.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconID) {
        field.Name = "iconID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconID);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (__isset.qiaoDaoNum) {
        field.Name = "qiaoDaoNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QiaoDaoNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // Each list block writes a Struct-typed header with the current Count before the elements.
      // An empty list is still written as a field with count zero.
      if (SkillList != null && __isset.skillList) {
        field.Name = "skillList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // Count is taken before the elements are iterated, so the list must not change during
          // Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, SkillList.Count));
          foreach (ArmyAdviserSkillResponse _iter7 in SkillList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ConditionList != null && __isset.conditionList) {
        field.Name = "conditionList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ConditionList.Count));
          foreach (ArmyAdviserConditionResponse _iter8 in ConditionList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Numeric fields such as Image are gated only by their flag, so a flagged Image = 0 is
      // written.
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // Closes this record. When the record is nested in ArmyAdviserListResponse, Read there
      // depends on this marker to end each element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The two lists print through List.ToString, which gives the type name rather than the skill
    /// or condition entries.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ArmyAdviserResponse(");
      __sb.Append("Name: ");
      __sb.Append(Name);
      __sb.Append(",IconID: ");
      __sb.Append(IconID);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",QiaoDaoNum: ");
      __sb.Append(QiaoDaoNum);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",SkillList: ");
      __sb.Append(SkillList);
      __sb.Append(",ConditionList: ");
      __sb.Append(ConditionList);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
