/*
 * Carries a response holding an int, a list of GeneralResponse entries, three more ints, a string
 * and a final int, and moves it to and from a Thrift protocol stream under field ids 1 to 7.
 * Setters flag each assigned value in __isset. Write consults those flags before emitting a field,
 * and for the list and the string it also requires a non-null value. Read rebuilds the list by
 * handing the stream to each new GeneralResponse in turn, so decoding of the elements belongs to
 * that type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerRecruitGeneralResponse : Thrift.Protocol.TBase
  {
    private int _type;
    private System.Collections.Generic.List<GeneralResponse> _generalList;
    private int _recruit_state;
    private int _generalId;
    private string _hint;
    private int _refresh_consume;
    private int _refresh_gold;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public System.Collections.Generic.List<GeneralResponse> GeneralList
    {
      get
      {
        return _generalList;
      }
      set
      {
        // Assigning null still raises the flag, but Write also tests for null, so such a list is
        // left out of the output.
        __isset.generalList = true;
        this._generalList = value;
      }
    }

    public int Recruit_state
    {
      get
      {
        return _recruit_state;
      }
      set
      {
        __isset.recruit_state = true;
        this._recruit_state = value;
      }
    }

    public int GeneralId
    {
      get
      {
        return _generalId;
      }
      set
      {
        __isset.generalId = true;
        this._generalId = value;
      }
    }

    public string Hint
    {
      get
      {
        return _hint;
      }
      set
      {
        __isset.hint = true;
        this._hint = value;
      }
    }

    public int Refresh_consume
    {
      get
      {
        return _refresh_consume;
      }
      set
      {
        __isset.refresh_consume = true;
        this._refresh_consume = value;
      }
    }

    public int Refresh_gold
    {
      get
      {
        return _refresh_gold;
      }
      set
      {
        __isset.refresh_gold = true;
        this._refresh_gold = value;
      }
    }


    /// <summary>
    /// One flag per property, all false after construction; Write reads them to decide which fields
    /// to send.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool generalList;
      public bool recruit_state;
      public bool generalId;
      public bool hint;
      public bool refresh_consume;
      public bool refresh_gold;
    }

    public PlayerRecruitGeneralResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header; the Stop type ends the struct, after which
        // ReadStructEnd closes it.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The list header gives an element count, and exactly that many GeneralResponse values
            // are decoded in order. A count of 0 yields an empty list with the flag set, which
            // Write will emit again as an empty list.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so a repeated field 2 or a second Read does
                // not append to old entries.
                GeneralList = new System.Collections.Generic.List<GeneralResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  GeneralResponse _elem3;
                  _elem3 = new GeneralResponse();
                  // Each element consumes its own fields and stop marker from the same stream
                  // before the next element starts.
                  _elem3.Read(iprot);
                  GeneralList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Recruit_state = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Hint = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Refresh_consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Refresh_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids outside 1 to 7 are skipped whole, nested values included, so extra fields from a
          // sender do not disturb decoding of the known ones.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerRecruitGeneralResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block overwrites name, type and id before
      // WriteFieldBegin, so no values carry over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (GeneralList != null && __isset.generalList) {
        field.Name = "generalList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header records struct elements and the current Count; a null entry in the list
          // would throw NullReferenceException when its Write is called.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GeneralList.Count));
          foreach (GeneralResponse _iter4 in GeneralList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.recruit_state) {
        field.Name = "recruit_state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Recruit_state);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      // Like the list, the hint needs both the flag and a non-null value; an empty string passes
      // and is written.
      if (Hint != null && __isset.hint) {
        field.Name = "hint";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Hint);
        oprot.WriteFieldEnd();
      }
      if (__isset.refresh_consume) {
        field.Name = "refresh_consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Refresh_consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.refresh_gold) {
        field.Name = "refresh_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Refresh_gold);
        oprot.WriteFieldEnd();
      }
      // Without this stop marker the reader's loop would not know where the struct ends.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every value regardless of flags. StringBuilder.Append adds nothing for a null list or
    /// hint, and for a non-null list it adds the list object's own ToString text, not its elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerRecruitGeneralResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",GeneralList: ");
      __sb.Append(GeneralList);
      __sb.Append(",Recruit_state: ");
      __sb.Append(Recruit_state);
      __sb.Append(",GeneralId: ");
      __sb.Append(GeneralId);
      __sb.Append(",Hint: ");
      __sb.Append(Hint);
      __sb.Append(",Refresh_consume: ");
      __sb.Append(Refresh_consume);
      __sb.Append(",Refresh_gold: ");
      __sb.Append(Refresh_gold);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
