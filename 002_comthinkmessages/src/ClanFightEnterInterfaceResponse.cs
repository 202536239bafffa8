/*
 * Holds one clan-fight entry message and moves it to and from a Thrift protocol stream. Each
 * property setter raises a flag in __isset, and Write sends only flagged fields, so the set of
 * assigned properties decides what goes on the wire. Read walks the incoming fields by numeric ID
 * and fills the properties through those same setters. For field 5 it hands each list element to
 * ClanFightTableResponse.Read, so nested structs are consumed in stream order. ToString gives a
 * one-line dump of the current values.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightEnterInterfaceResponse : Thrift.Protocol.TBase
  {
    private string _clanFightDesc;
    private string _buttonDesc;
    private int _attackClan;
    private int _defendClan;
    private System.Collections.Generic.List<ClanFightTableResponse> _clanFightTableResponseList;

    public string ClanFightDesc
    {
      get
      {
        return _clanFightDesc;
      }
      set
      {
        // Raising the flag is what makes Write include this field. Assigning null still raises it,
        // but Write's null check then leaves the string out.
        __isset.clanFightDesc = true;
        this._clanFightDesc = value;
      }
    }

    public string ButtonDesc
    {
      get
      {
        return _buttonDesc;
      }
      set
      {
        __isset.buttonDesc = true;
        this._buttonDesc = value;
      }
    }

    public int AttackClan
    {
      get
      {
        return _attackClan;
      }
      set
      {
        __isset.attackClan = true;
        this._attackClan = value;
      }
    }

    public int DefendClan
    {
      get
      {
        return _defendClan;
      }
      set
      {
        __isset.defendClan = true;
        this._defendClan = value;
      }
    }

    public System.Collections.Generic.List<ClanFightTableResponse> ClanFightTableResponseList
    {
      get
      {
        return _clanFightTableResponseList;
      }
      set
      {
        __isset.clanFightTableResponseList = true;
        this._clanFightTableResponseList = value;
      }
    }


    /// <summary>
    /// This is a public field, so a caller can clear a flag to keep a field out of the next Write.
    /// The setters and Read only ever set flags to true.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clanFightDesc;
      public bool buttonDesc;
      public bool attackClan;
      public bool defendClan;
      public bool clanFightTableResponseList;
    }

    public ClanFightEnterInterfaceResponse() {
    }

    /// <summary>
    /// Nothing is reset before the loop, so a field missing from the stream keeps the value and
    /// flag this instance already had. Reading into a used instance therefore mixes old and new
    /// values.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The only way out of this loop is the Stop marker, which Write emits through
        // WriteFieldStop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with an unexpected wire type is skipped, not read, so the property keeps
            // its old value and flag. For example, ID 1 arriving as I32 leaves ClanFightDesc
            // untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              ClanFightDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              ButtonDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackClan = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DefendClan = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list is allocated each time field 5 appears, so a repeated field 5
                // replaces the earlier list instead of extending it.
                ClanFightTableResponseList = new System.Collections.Generic.List<ClanFightTableResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The header count drives this loop. A count of 3 reads exactly three nested
                // structs, and each must consume its own fields up to its own stop marker before
                // the next one begins.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightTableResponse _elem3;
                  _elem3 = new ClanFightTableResponse();
                  _elem3.Read(iprot);
                  ClanFightTableResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped according to their wire type, so a sender with extra fields
          // can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ID order 1 to 5. An instance with nothing assigned writes only the stop
    /// marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightEnterInterfaceResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and Name, Type and ID are overwritten before each WriteFieldBegin.
      // Read matches on ID and Type only.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ClanFightDesc != null && __isset.clanFightDesc) {
        field.Name = "clanFightDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ClanFightDesc);
        oprot.WriteFieldEnd();
      }
      if (ButtonDesc != null && __isset.buttonDesc) {
        field.Name = "buttonDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ButtonDesc);
        oprot.WriteFieldEnd();
      }
      // An int has no null state, so the flag alone decides. AttackClan assigned 0 is still
      // written as field 3 with value 0, while an unassigned one is left out.
      if (__isset.attackClan) {
        field.Name = "attackClan";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackClan);
        oprot.WriteFieldEnd();
      }
      if (__isset.defendClan) {
        field.Name = "defendClan";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DefendClan);
        oprot.WriteFieldEnd();
      }
      if (ClanFightTableResponseList != null && __isset.clanFightTableResponseList) {
        field.Name = "clanFightTableResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the list's current Count. That count must
          // equal the number of element writes that follow, because the reader loops exactly that
          // many times.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ClanFightTableResponseList.Count));
          foreach (ClanFightTableResponse _iter4 in ClanFightTableResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Ends the field sequence, so the reader's loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values are printed regardless of __isset, so an unassigned int shows as 0 and an unassigned
    /// string shows as nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightEnterInterfaceResponse(");
      __sb.Append("ClanFightDesc: ");
      __sb.Append(ClanFightDesc);
      __sb.Append(",ButtonDesc: ");
      __sb.Append(ButtonDesc);
      __sb.Append(",AttackClan: ");
      __sb.Append(AttackClan);
      __sb.Append(",DefendClan: ");
      __sb.Append(DefendClan);
      __sb.Append(",ClanFightTableResponseList: ");
      // The list is appended through List<T>.ToString, which yields the type name rather than the
      // elements.
      __sb.Append(ClanFightTableResponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
