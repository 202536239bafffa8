/*
 * Carries the result of a fight: an ordered list of LegionFightAction records, attacker and target
 * lists of LegionFightPlayerResponse, a LegionAwardResponse, a win flag, and an int-to-int map.
 * Setters raise flags in __isset. Read rebuilds each collection by creating a fresh container and
 * calling each element's own Read. Write sends a field only when its flag is set and, for
 * reference fields, its value is non-null. Nested elements are read and written in place on the
 * same protocol, so their framing must match on both sides.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LegionFightResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<LegionFightAction> _actions;
    private System.Collections.Generic.List<LegionFightPlayerResponse> _attacker;
    private LegionAwardResponse _award;
    private bool _isWin;
    private System.Collections.Generic.List<LegionFightPlayerResponse> _target;
    private System.Collections.Generic.Dictionary<int, int> _winningStreakMap;

    /// <summary>
    /// Assigning the list marks it set, but later Add or Remove calls on the same list change what
    /// Write sends without touching the flag.
    /// </summary>
    public System.Collections.Generic.List<LegionFightAction> Actions
    {
      get
      {
        return _actions;
      }
      set
      {
        __isset.actions = true;
        this._actions = value;
      }
    }

    public System.Collections.Generic.List<LegionFightPlayerResponse> Attacker
    {
      get
      {
        return _attacker;
      }
      set
      {
        __isset.attacker = true;
        this._attacker = value;
      }
    }

    public LegionAwardResponse Award
    {
      get
      {
        return _award;
      }
      set
      {
        __isset.award = true;
        this._award = value;
      }
    }

    /// <summary>
    /// Write has no null check for this bool, so once set, false is sent explicitly. If unset it is
    /// omitted, and a reader keeps its default of false.
    /// </summary>
    public bool IsWin
    {
      get
      {
        return _isWin;
      }
      set
      {
        __isset.isWin = true;
        this._isWin = value;
      }
    }

    public System.Collections.Generic.List<LegionFightPlayerResponse> Target
    {
      get
      {
        return _target;
      }
      set
      {
        __isset.target = true;
        this._target = value;
      }
    }

    /// <summary>
    /// Read replaces this dictionary with a new one, so a reference taken before a Read no longer
    /// reflects the instance afterward.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, int> WinningStreakMap
    {
      get
      {
        return _winningStreakMap;
      }
      set
      {
        __isset.winningStreakMap = true;
        this._winningStreakMap = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool actions;
      public bool attacker;
      public bool award;
      public bool isWin;
      public bool target;
      public bool winningStreakMap;
    }

    public LegionFightResponse() {
    }

    /// <summary>
    /// Loops until Stop, dispatching by field ID. A field whose wire type does not match the
    /// expected one is skipped and its flag is left false.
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is assigned before any element is read, so a header with Count 0 still
                // yields an empty, non-null Actions marked set. A header of 3 reads three
                // LegionFightAction records back to back.
                Actions = new System.Collections.Generic.List<LegionFightAction>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  LegionFightAction _elem3;
                  _elem3 = new LegionFightAction();
                  // An element is added only after its Read returns, so an exception partway
                  // through leaves Actions holding the elements completed before it.
                  _elem3.Read(iprot);
                  Actions.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Attacker = new System.Collections.Generic.List<LegionFightPlayerResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  LegionFightPlayerResponse _elem6;
                  _elem6 = new LegionFightPlayerResponse();
                  _elem6.Read(iprot);
                  Attacker.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh LegionAwardResponse replaces any previous award before reading, so no
              // values from an earlier award carry over.
              Award = new LegionAwardResponse();
              Award.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsWin = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Target = new System.Collections.Generic.List<LegionFightPlayerResponse>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  LegionFightPlayerResponse _elem9;
                  _elem9 = new LegionFightPlayerResponse();
                  _elem9.Read(iprot);
                  Target.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Each entry is read as key then value, both I32. A repeated key overwrites
                // through the indexer instead of throwing, so key 7 with 2 followed by key 7 with
                // 5 leaves one entry, 7 to 5.
                WinningStreakMap = new System.Collections.Generic.Dictionary<int, int>();
                Thrift.Protocol.TMap _map10 = iprot.ReadMapBegin();
                for( int _i11 = 0; _i11 < _map10.Count; ++_i11)
                {
                  int _key12;
                  int _val13;
                  _key12 = iprot.ReadI32();
                  _val13 = iprot.ReadI32();
                  WinningStreakMap[_key12] = _val13;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a sender with more fields stays readable.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LegionFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null list is left out even when flagged, so a reader cannot tell null from never set. An
      // empty list is still written, with count 0.
      if (Actions != null && __isset.actions) {
        field.Name = "actions";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the list's Count. Every element must be
          // non-null, because Write is called on each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Actions.Count));
          foreach (LegionFightAction _iter14 in Actions)
          {
            _iter14.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Attacker != null && __isset.attacker) {
        field.Name = "attacker";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Attacker.Count));
          foreach (LegionFightPlayerResponse _iter15 in Attacker)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Award.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Unlike the reference fields, only the flag decides whether this field is sent.
      if (__isset.isWin) {
        field.Name = "isWin";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsWin);
        oprot.WriteFieldEnd();
      }
      if (Target != null && __isset.target) {
        field.Name = "target";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Target.Count));
          foreach (LegionFightPlayerResponse _iter16 in Target)
          {
            _iter16.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (WinningStreakMap != null && __isset.winningStreakMap) {
        field.Name = "winningStreakMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // Declares I32 keys and values with the dictionary's Count. Each key is written and then
          // its value looked up, so the map must not change during the write or the enumeration
          // fails.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.I32, WinningStreakMap.Count));
          foreach (int _iter17 in WinningStreakMap.Keys)
          {
            oprot.WriteI32(_iter17);
            oprot.WriteI32(WinningStreakMap[_iter17]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists and the dictionary go through StringBuilder.Append(object), which prints their type
    /// name rather than their elements, and nothing at all for null. Only Award gets an explicit
    /// placeholder.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LegionFightResponse(");
      __sb.Append("Actions: ");
      __sb.Append(Actions);
      __sb.Append(",Attacker: ");
      __sb.Append(Attacker);
      __sb.Append(",Award: ");
      __sb.Append(Award== null ? "<null>" : Award.ToString());
      __sb.Append(",IsWin: ");
      __sb.Append(IsWin);
      __sb.Append(",Target: ");
      __sb.Append(Target);
      __sb.Append(",WinningStreakMap: ");
      __sb.Append(WinningStreakMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
