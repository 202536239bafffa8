/*
 * Holds one response describing a player's progress in a dungeon and moves it to and from a Thrift
 * protocol stream. Each property setter records in __isset that a value was assigned. Read fills
 * the properties from the stream by field ID, which sets those flags as it goes. Write emits only
 * flagged fields, in ascending ID order, and skips strings and the list when they are null. The
 * list at field 5 holds ThroughDungeonGeneralResponse items, which read and write themselves
 * through their own Read and Write on the same protocol.
 */
namespace com.think.messages
{
  /// <summary>
  /// 通关副本列表
  /// </summary>
  [System.Serializable]
  public class ThroughDungeonGeneralListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields keep their C# defaults (0, null, false) until assigned. Those defaults are
    /// never written unless the matching __isset flag was also set through a property.
    /// </summary>
    private int _dungeonId;
    private int _currentDungeonMapId;
    private string _currentDungeonMapName;
    private int _refeshGold;
    private System.Collections.Generic.List<ThroughDungeonGeneralResponse> _throughDungeonGeneralResponseList;
    private int _cg_image_id;
    private int _currentCheckPointsNum;
    private int _notPassCheckPointsNum;
    private string _dropItem;
    private bool _canAatomatic;

    /// <summary>
    /// 副本id
    /// </summary>
    public int DungeonId
    {
      get
      {
        return _dungeonId;
      }
      set
      {
        // The flag is set whatever the value is, so assigning 0 still marks field 1 for Write.
        // Only a property that was never assigned is left out.
        __isset.dungeonId = true;
        this._dungeonId = value;
      }
    }

    /// <summary>
    /// 当前副本地图id
    /// </summary>
    public int CurrentDungeonMapId
    {
      get
      {
        return _currentDungeonMapId;
      }
      set
      {
        __isset.currentDungeonMapId = true;
        this._currentDungeonMapId = value;
      }
    }

    /// <summary>
    /// 当前副本地图名称
    /// </summary>
    public string CurrentDungeonMapName
    {
      get
      {
        return _currentDungeonMapName;
      }
      set
      {
        __isset.currentDungeonMapName = true;
        this._currentDungeonMapName = value;
      }
    }

    /// <summary>
    /// 刷新需要元宝
    /// </summary>
    public int RefeshGold
    {
      get
      {
        return _refeshGold;
      }
      set
      {
        __isset.refeshGold = true;
        this._refeshGold = value;
      }
    }

    /// <summary>
    /// 通关副本信息列表
    /// </summary>
    public System.Collections.Generic.List<ThroughDungeonGeneralResponse> ThroughDungeonGeneralResponseList
    {
      get
      {
        return _throughDungeonGeneralResponseList;
      }
      set
      {
        // Assigning null sets the flag too, but Write also checks for null and then omits field 5.
        __isset.throughDungeonGeneralResponseList = true;
        this._throughDungeonGeneralResponseList = value;
      }
    }

    /// <summary>
    /// 当前副本地图关卡CGID  1501关1502关依此类推
    /// </summary>
    public int Cg_image_id
    {
      get
      {
        return _cg_image_id;
      }
      set
      {
        __isset.cg_image_id = true;
        this._cg_image_id = value;
      }
    }

    /// <summary>
    /// 当前副本地图关已挑战关卡数
    /// </summary>
    public int CurrentCheckPointsNum
    {
      get
      {
        return _currentCheckPointsNum;
      }
      set
      {
        __isset.currentCheckPointsNum = true;
        this._currentCheckPointsNum = value;
      }
    }

    /// <summary>
    /// Field 8 on the wire, read and written as I32 like the other counters.
    /// </summary>
    public int NotPassCheckPointsNum
    {
      get
      {
        return _notPassCheckPointsNum;
      }
      set
      {
        __isset.notPassCheckPointsNum = true;
        this._notPassCheckPointsNum = value;
      }
    }

    /// <summary>
    /// 挑战获得奖励
    /// </summary>
    public string DropItem
    {
      get
      {
        return _dropItem;
      }
      set
      {
        __isset.dropItem = true;
        this._dropItem = value;
      }
    }

    /// <summary>
    /// Field 10, carried as a Thrift Bool. It is false by default and left out of Write until
    /// assigned.
    /// </summary>
    public bool CanAatomatic
    {
      get
      {
        return _canAatomatic;
      }
      set
      {
        __isset.canAatomatic = true;
        this._canAatomatic = value;
      }
    }


    /// <summary>
    /// Public and mutable, so callers can clear a flag directly to keep an already-assigned field
    /// out of Write. A new instance has every flag false.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool dungeonId;
      public bool currentDungeonMapId;
      public bool currentDungeonMapName;
      public bool refeshGold;
      public bool throughDungeonGeneralResponseList;
      public bool cg_image_id;
      public bool currentCheckPointsNum;
      public bool notPassCheckPointsNum;
      public bool dropItem;
      public bool canAatomatic;
    }

    public ThroughDungeonGeneralListResponse() {
    }

    /// <summary>
    /// Reads fields until the Stop marker, dispatching on field ID. A field whose wire type doesn't
    /// match the expected one is skipped, as is any ID outside 1 to 10, so the struct stays
    /// readable when the sender adds or changes fields. Fields absent from the stream keep their
    /// current value and flag, so reading into a reused instance can mix old and new data.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct. ReadFieldEnd is not called for it; only ReadStructEnd runs after
        // the loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DungeonId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurrentDungeonMapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              CurrentDungeonMapName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Example: a field 4 arriving as a String rather than an I32 goes to Skip. RefeshGold
            // then keeps its previous value, which is 0 on a new instance, and its flag stays
            // unset.
            if (field.Type == Thrift.Protocol.TType.I32) {
              RefeshGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so if field 5 appears twice, only the last
                // list read is kept.
                ThroughDungeonGeneralResponseList = new System.Collections.Generic.List<ThroughDungeonGeneralResponse>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                // The list header gives the element count. For a count of 3 the loop builds three
                // items, each consuming its own struct from the stream in order. A count of 0
                // leaves an empty but non-null list.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  ThroughDungeonGeneralResponse _elem2 = new ThroughDungeonGeneralResponse();
                  _elem2 = new ThroughDungeonGeneralResponse();
                  _elem2.Read(iprot);
                  ThroughDungeonGeneralResponseList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cg_image_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurrentCheckPointsNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NotPassCheckPointsNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              DropItem = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              CanAatomatic = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every handled or skipped field, so the protocol stays balanced before the
        // next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each assigned field in ID order from 1 to 10, then Stop. A
    /// single TField instance is reused, with its name, type and ID overwritten before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ThroughDungeonGeneralListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.dungeonId) {
        field.Name = "dungeonId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DungeonId);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentDungeonMapId) {
        field.Name = "currentDungeonMapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentDungeonMapId);
        oprot.WriteFieldEnd();
      }
      // Strings are written only when they are both flagged and non-null, because a flagged null
      // has no value to write.
      if (CurrentDungeonMapName != null && __isset.currentDungeonMapName) {
        field.Name = "currentDungeonMapName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrentDungeonMapName);
        oprot.WriteFieldEnd();
      }
      if (__isset.refeshGold) {
        field.Name = "refeshGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefeshGold);
        oprot.WriteFieldEnd();
      }
      if (ThroughDungeonGeneralResponseList != null && __isset.throughDungeonGeneralResponseList) {
        field.Name = "throughDungeonGeneralResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count. The number of elements
          // written after it must equal that count, and a null entry throws when its Write is
          // called.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ThroughDungeonGeneralResponseList.Count));
          foreach (ThroughDungeonGeneralResponse _iter3 in ThroughDungeonGeneralResponseList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.cg_image_id) {
        field.Name = "cg_image_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cg_image_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentCheckPointsNum) {
        field.Name = "currentCheckPointsNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentCheckPointsNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.notPassCheckPointsNum) {
        field.Name = "notPassCheckPointsNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NotPassCheckPointsNum);
        oprot.WriteFieldEnd();
      }
      if (DropItem != null && __isset.dropItem) {
        field.Name = "dropItem";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DropItem);
        oprot.WriteFieldEnd();
      }
      if (__isset.canAatomatic) {
        field.Name = "canAatomatic";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CanAatomatic);
        oprot.WriteFieldEnd();
      }
      // This Stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all ten properties whether or not they were assigned. A null string appends nothing,
    /// and the list prints its own ToString rather than its items.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ThroughDungeonGeneralListResponse(");
      __sb.Append("DungeonId: ");
      __sb.Append(DungeonId);
      __sb.Append(",CurrentDungeonMapId: ");
      __sb.Append(CurrentDungeonMapId);
      __sb.Append(",CurrentDungeonMapName: ");
      __sb.Append(CurrentDungeonMapName);
      __sb.Append(",RefeshGold: ");
      __sb.Append(RefeshGold);
      __sb.Append(",ThroughDungeonGeneralResponseList: ");
      __sb.Append(ThroughDungeonGeneralResponseList);
      __sb.Append(",Cg_image_id: ");
      __sb.Append(Cg_image_id);
      __sb.Append(",CurrentCheckPointsNum: ");
      __sb.Append(CurrentCheckPointsNum);
      __sb.Append(",NotPassCheckPointsNum: ");
      __sb.Append(NotPassCheckPointsNum);
      __sb.Append(",DropItem: ");
      __sb.Append(DropItem);
      __sb.Append(",CanAatomatic: ");
      __sb.Append(CanAatomatic);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
