/*
 * Carries one fight result over the Thrift protocol: two lists of nested records (actions and
 * objects), two string-to-int maps, two point totals, a side flag and a response type. Every
 * property setter also raises the matching flag in __isset, and Write consults those flags, so
 * only values that were assigned by a caller or by Read go onto the wire. Read dispatches incoming
 * fields by numeric ID and hands each list element to that element type's own Read. Write emits
 * fields in ascending ID order and calls each element's Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVGFightResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until assigned, and still null after Read when field 1 is absent or arrives with a
    /// non-list wire type.
    /// </summary>
    private System.Collections.Generic.List<GVGActionResponse> _actionList;
    /// <summary>
    /// Keys are strings and values are 32-bit ints; on Read a repeated key overwrites the earlier
    /// value, so the last pair in the stream wins.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, int> _enemyPlayerMap;
    private int _enemyPoint;
    private bool _isEnemy;
    private System.Collections.Generic.List<GVGObjectResponse> _objectList;
    private System.Collections.Generic.Dictionary<string, int> _ownerPlayerMap;
    private int _ownerPoint;
    private int _respType;

    public System.Collections.Generic.List<GVGActionResponse> ActionList
    {
      get
      {
        return _actionList;
      }
      set
      {
        // The flag is raised even when value is null; Write still skips a null list, so for
        // collections the flag alone does not guarantee output.
        __isset.actionList = true;
        this._actionList = value;
      }
    }

    public System.Collections.Generic.Dictionary<string, int> EnemyPlayerMap
    {
      get
      {
        return _enemyPlayerMap;
      }
      set
      {
        __isset.enemyPlayerMap = true;
        this._enemyPlayerMap = value;
      }
    }

    public int EnemyPoint
    {
      get
      {
        return _enemyPoint;
      }
      set
      {
        __isset.enemyPoint = true;
        this._enemyPoint = value;
      }
    }

    public bool IsEnemy
    {
      get
      {
        return _isEnemy;
      }
      set
      {
        __isset.isEnemy = true;
        this._isEnemy = value;
      }
    }

    public System.Collections.Generic.List<GVGObjectResponse> ObjectList
    {
      get
      {
        return _objectList;
      }
      set
      {
        __isset.objectList = true;
        this._objectList = value;
      }
    }

    public System.Collections.Generic.Dictionary<string, int> OwnerPlayerMap
    {
      get
      {
        return _ownerPlayerMap;
      }
      set
      {
        __isset.ownerPlayerMap = true;
        this._ownerPlayerMap = value;
      }
    }

    public int OwnerPoint
    {
      get
      {
        return _ownerPoint;
      }
      set
      {
        __isset.ownerPoint = true;
        this._ownerPoint = value;
      }
    }

    public int RespType
    {
      get
      {
        return _respType;
      }
      set
      {
        __isset.respType = true;
        this._respType = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag suppresses that field in Write without touching the
    /// stored value, and setting one makes Write send the current value, including a default 0 or
    /// false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool actionList;
      public bool enemyPlayerMap;
      public bool enemyPoint;
      public bool isEnemy;
      public bool objectList;
      public bool ownerPlayerMap;
      public bool ownerPoint;
      public bool respType;
    }

    public GVGFightResponse() {
    }

    /// <summary>
    /// Does not reset fields first, so on a reused instance any field missing from the stream keeps
    /// its old value and flag. Each pass reads one field header and leaves the loop on the Stop
    /// marker.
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
        // A known ID with an unexpected wire type is skipped rather than read, leaving that
        // property and its flag untouched.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous one before elements are read, so a repeated
                // field 1 keeps only its last occurrence. Assigning through the property marks it
                // set even when the count is 0.
                ActionList = new System.Collections.Generic.List<GVGActionResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Runs exactly the count from the list header; each element parses itself from the
                // same stream, so every nested Read must consume exactly its own fields and stop
                // marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  GVGActionResponse _elem3;
                  _elem3 = new GVGActionResponse();
                  _elem3.Read(iprot);
                  ActionList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                EnemyPlayerMap = new System.Collections.Generic.Dictionary<string, int>();
                Thrift.Protocol.TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  string _key6;
                  int _val7;
                  _key6 = iprot.ReadString();
                  _val7 = iprot.ReadI32();
                  // Indexer assignment rather than Add, so a duplicate key in the stream
                  // overwrites instead of throwing.
                  EnemyPlayerMap[_key6] = _val7;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              EnemyPoint = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsEnemy = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ObjectList = new System.Collections.Generic.List<GVGObjectResponse>();
                Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  GVGObjectResponse _elem10;
                  _elem10 = new GVGObjectResponse();
                  _elem10.Read(iprot);
                  ObjectList.Add(_elem10);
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
                OwnerPlayerMap = new System.Collections.Generic.Dictionary<string, int>();
                Thrift.Protocol.TMap _map11 = iprot.ReadMapBegin();
                for( int _i12 = 0; _i12 < _map11.Count; ++_i12)
                {
                  string _key13;
                  int _val14;
                  _key13 = iprot.ReadString();
                  _val14 = iprot.ReadI32();
                  OwnerPlayerMap[_key13] = _val14;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OwnerPoint = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RespType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a sender with extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field, skipped ones included, to keep the protocol's field framing
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ID order 1 to 8, each only if flagged. One TField instance is reused, with
    /// its name, type and ID overwritten for each field.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVGFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ActionList != null && __isset.actionList) {
        field.Name = "actionList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count; for example, three
          // actions give header (Struct, 3) followed by three nested structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ActionList.Count));
          foreach (GVGActionResponse _iter15 in ActionList)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EnemyPlayerMap != null && __isset.enemyPlayerMap) {
        field.Name = "enemyPlayerMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares String keys and I32 values; for example, {"a": 5} writes header
          // (String, I32, 1), then "a", then 5.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.I32, EnemyPlayerMap.Count));
          // Each value is looked up by key inside the loop; changing the map during this loop
          // would make the enumeration throw.
          foreach (string _iter16 in EnemyPlayerMap.Keys)
          {
            oprot.WriteString(_iter16);
            oprot.WriteI32(EnemyPlayerMap[_iter16]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Scalars need only the flag: a value of 0 is still written once the property has been
      // assigned.
      if (__isset.enemyPoint) {
        field.Name = "enemyPoint";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EnemyPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.isEnemy) {
        field.Name = "isEnemy";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsEnemy);
        oprot.WriteFieldEnd();
      }
      if (ObjectList != null && __isset.objectList) {
        field.Name = "objectList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ObjectList.Count));
          foreach (GVGObjectResponse _iter17 in ObjectList)
          {
            _iter17.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (OwnerPlayerMap != null && __isset.ownerPlayerMap) {
        field.Name = "ownerPlayerMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.I32, OwnerPlayerMap.Count));
          foreach (string _iter18 in OwnerPlayerMap.Keys)
          {
            oprot.WriteString(_iter18);
            oprot.WriteI32(OwnerPlayerMap[_iter18]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.ownerPoint) {
        field.Name = "ownerPoint";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OwnerPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.respType) {
        field.Name = "respType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RespType);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in the receiving side's Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Collections are appended through their own ToString, which for List and Dictionary gives the
    /// type name rather than the entries. Scalar values print whether or not they are flagged, so
    /// unset ones show their defaults.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVGFightResponse(");
      __sb.Append("ActionList: ");
      __sb.Append(ActionList);
      __sb.Append(",EnemyPlayerMap: ");
      __sb.Append(EnemyPlayerMap);
      __sb.Append(",EnemyPoint: ");
      __sb.Append(EnemyPoint);
      __sb.Append(",IsEnemy: ");
      __sb.Append(IsEnemy);
      __sb.Append(",ObjectList: ");
      __sb.Append(ObjectList);
      __sb.Append(",OwnerPlayerMap: ");
      __sb.Append(OwnerPlayerMap);
      __sb.Append(",OwnerPoint: ");
      __sb.Append(OwnerPoint);
      __sb.Append(",RespType: ");
      __sb.Append(RespType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
