/*
 * Describes one clan-fight point with fourteen fields, from PointName to CanUpgrade, and moves it
 * through a Thrift protocol. Each setter stores the value and raises the matching flag in __isset.
 * Write walks the fields in ID order 1 to 14 and emits a field only when it is flagged, and for
 * strings and collections only when it is also non-null; it ends with the Stop marker. Read loops
 * over incoming fields until Stop, dispatching on ID and checking the wire type. It decodes nested
 * BuffList and FightPlayerSet elements through their own Read and skips unknown IDs and mismatched
 * types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPointResponse : Thrift.Protocol.TBase
  {
    private string _pointName;
    private int _lvl;
    private string _pointScoreRate;
    private int _curExp;
    private int _maxExp;
    private int _iconId;
    /// <summary>
    /// Ordered list of ClanFightPlayerBuffResponse, sent as field 7 with Struct elements in list
    /// order.
    /// </summary>
    private System.Collections.Generic.List<ClanFightPlayerBuffResponse> _buffList;
    private string _description;
    /// <summary>
    /// Stored as a short and carried as an I16, unlike the other integer fields, so only values
    /// from -32768 to 32767 fit.
    /// </summary>
    private short _id;
    private int _group;
    private int _functionTypte;
    private bool _fireEffect;
    /// <summary>
    /// A THashSet, so the wire field is a Thrift set rather than a list; whether two decoded
    /// elements collapse into one depends on the equality ClanFightPlayerResponse provides.
    /// </summary>
    private Thrift.Collections.THashSet<ClanFightPlayerResponse> _fightPlayerSet;
    private bool _canUpgrade;

    public string PointName
    {
      get
      {
        return _pointName;
      }
      set
      {
        // Assigning null still flags the field, and Write's null check then keeps it off the wire;
        // the same holds for every string and collection property here.
        __isset.pointName = true;
        this._pointName = value;
      }
    }

    public int Lvl
    {
      get
      {
        return _lvl;
      }
      set
      {
        __isset.lvl = true;
        this._lvl = value;
      }
    }

    public string PointScoreRate
    {
      get
      {
        return _pointScoreRate;
      }
      set
      {
        __isset.pointScoreRate = true;
        this._pointScoreRate = value;
      }
    }

    public int CurExp
    {
      get
      {
        return _curExp;
      }
      set
      {
        __isset.curExp = true;
        this._curExp = value;
      }
    }

    public int MaxExp
    {
      get
      {
        return _maxExp;
      }
      set
      {
        __isset.maxExp = true;
        this._maxExp = value;
      }
    }

    public int IconId
    {
      get
      {
        return _iconId;
      }
      set
      {
        __isset.iconId = true;
        this._iconId = value;
      }
    }

    public System.Collections.Generic.List<ClanFightPlayerBuffResponse> BuffList
    {
      get
      {
        return _buffList;
      }
      set
      {
        __isset.buffList = true;
        this._buffList = value;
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

    public short Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Read only reaches this setter when field 9 arrives as I16; an I32 under ID 9 is skipped
        // and Id keeps its earlier value.
        __isset.id = true;
        this._id = value;
      }
    }

    public int Group
    {
      get
      {
        return _group;
      }
      set
      {
        __isset.group = true;
        this._group = value;
      }
    }

    public int FunctionTypte
    {
      get
      {
        return _functionTypte;
      }
      set
      {
        __isset.functionTypte = true;
        this._functionTypte = value;
      }
    }

    public bool FireEffect
    {
      get
      {
        return _fireEffect;
      }
      set
      {
        __isset.fireEffect = true;
        this._fireEffect = value;
      }
    }

    public Thrift.Collections.THashSet<ClanFightPlayerResponse> FightPlayerSet
    {
      get
      {
        return _fightPlayerSet;
      }
      set
      {
        __isset.fightPlayerSet = true;
        this._fightPlayerSet = value;
      }
    }

    public bool CanUpgrade
    {
      get
      {
        return _canUpgrade;
      }
      set
      {
        __isset.canUpgrade = true;
        this._canUpgrade = value;
      }
    }


    /// <summary>
    /// One flag per field, set by the setters and read by Write. Nothing in this class ever clears
    /// a flag, so once a field is assigned it is written on every later Write until the flag is
    /// reset by hand.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool pointName;
      public bool lvl;
      public bool pointScoreRate;
      public bool curExp;
      public bool maxExp;
      public bool iconId;
      public bool buffList;
      public bool description;
      public bool id;
      public bool group;
      public bool functionTypte;
      public bool fireEffect;
      public bool fightPlayerSet;
      public bool canUpgrade;
    }

    public ClanFightPointResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Fields and flags are not reset first, so decoding into a reused instance leaves fields
      // absent from the input at their old values, and those are written again.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is on the numeric ID alone, so fields may arrive in any order; each case
        // accepts only its declared wire type.
        switch (field.ID)
        {
          case 1:
            // Strings are accepted only as TType.String; e.g. a pointName sent as I32 is skipped,
            // leaving PointName null and unflagged on a fresh instance.
            if (field.Type == Thrift.Protocol.TType.String) {
              PointName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              PointScoreRate = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous BuffList instead of appending to it, so a
                // second field 7 on the wire discards the first.
                BuffList = new System.Collections.Generic.List<ClanFightPlayerBuffResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header; with Count 2 the loop decodes
                // exactly two ClanFightPlayerBuffResponse structs in wire order before
                // ReadListEnd.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightPlayerBuffResponse _elem3;
                  _elem3 = new ClanFightPlayerBuffResponse();
                  _elem3.Read(iprot);
                  BuffList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Id = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Group = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FunctionTypte = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            // FireEffect and CanUpgrade are read only from Bool fields; the setter flags them even
            // when the decoded value is false, so they are written back on the next Write.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              FireEffect = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // Set elements are added one at a time, so the resulting Count can be lower than
                // the header count when elements compare equal.
                FightPlayerSet = new Thrift.Collections.THashSet<ClanFightPlayerResponse>();
                Thrift.Protocol.TSet _list4 = iprot.ReadSetBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ClanFightPlayerResponse _elem6;
                  _elem6 = new ClanFightPlayerResponse();
                  _elem6.Read(iprot);
                  FightPlayerSet.Add(_elem6);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              CanUpgrade = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs beyond 14 are skipped whole, nested structs and collections included, so input
          // carrying extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPointResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused; every block sets Name, Type and ID before WriteFieldBegin, so a
      // new block must set all three or it inherits the previous field's values.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PointName != null && __isset.pointName) {
        field.Name = "pointName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PointName);
        oprot.WriteFieldEnd();
      }
      // Value-type fields check only the flag, so Lvl = 0 is written when assigned and omitted
      // when not.
      if (__isset.lvl) {
        field.Name = "lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      if (PointScoreRate != null && __isset.pointScoreRate) {
        field.Name = "pointScoreRate";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PointScoreRate);
        oprot.WriteFieldEnd();
      }
      if (__isset.curExp) {
        field.Name = "curExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxExp) {
        field.Name = "maxExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconId) {
        field.Name = "iconId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconId);
        oprot.WriteFieldEnd();
      }
      if (BuffList != null && __isset.buffList) {
        field.Name = "buffList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from BuffList.Count and the loop writes every element, so
          // the two agree; e.g. three buffs give a header of Struct × 3 followed by three nested
          // structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BuffList.Count));
          foreach (ClanFightPlayerBuffResponse _iter7 in BuffList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        // Written with WriteI16 to match the I16 type Read expects under ID 9.
        oprot.WriteI16(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.group) {
        field.Name = "group";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Group);
        oprot.WriteFieldEnd();
      }
      if (__isset.functionTypte) {
        field.Name = "functionTypte";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FunctionTypte);
        oprot.WriteFieldEnd();
      }
      if (__isset.fireEffect) {
        field.Name = "fireEffect";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(FireEffect);
        oprot.WriteFieldEnd();
      }
      if (FightPlayerSet != null && __isset.fightPlayerSet) {
        field.Name = "fightPlayerSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          // The header count and the elements come from the same set, so the set loop in Read gets
          // back exactly Count structs.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.Struct, FightPlayerSet.Count));
          foreach (ClanFightPlayerResponse _iter8 in FightPlayerSet)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.canUpgrade) {
        field.Name = "canUpgrade";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CanUpgrade);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is always written, even when no field is flagged, so an empty instance
      // still produces a struct that Read decodes into an all-default object.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Every field is printed regardless of its flag, so unset integers show 0 and unset booleans
      // False. Null strings and collections append nothing, and collections print through their
      // own ToString rather than element by element.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPointResponse(");
      __sb.Append("PointName: ");
      __sb.Append(PointName);
      __sb.Append(",Lvl: ");
      __sb.Append(Lvl);
      __sb.Append(",PointScoreRate: ");
      __sb.Append(PointScoreRate);
      __sb.Append(",CurExp: ");
      __sb.Append(CurExp);
      __sb.Append(",MaxExp: ");
      __sb.Append(MaxExp);
      __sb.Append(",IconId: ");
      __sb.Append(IconId);
      __sb.Append(",BuffList: ");
      __sb.Append(BuffList);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(",Group: ");
      __sb.Append(Group);
      __sb.Append(",FunctionTypte: ");
      __sb.Append(FunctionTypte);
      __sb.Append(",FireEffect: ");
      __sb.Append(FireEffect);
      __sb.Append(",FightPlayerSet: ");
      __sb.Append(FightPlayerSet);
      __sb.Append(",CanUpgrade: ");
      __sb.Append(CanUpgrade);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
