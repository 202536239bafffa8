/*
 * Describes one object on a fight grid: cell coordinates, current and maximum HP, an object ID, a
 * side flag, a response type and a soldier type. It is the element type read and written for each
 * entry of GVGFightResponse's object list, so its Read must consume exactly its own fields and
 * stop marker. Each setter raises the matching __isset flag, and Write emits only flagged fields
 * in ID order 1 to 8.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVGObjectResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Grid coordinates are stored as sent; no range is checked on read or write.
    /// </summary>
    private int _cell_x;
    private int _cell_y;
    /// <summary>
    /// No relation between Hp and MaxHp is enforced; both are kept exactly as read or assigned.
    /// </summary>
    private int _hp;
    private bool _isEnemy;
    private int _maxHp;
    private int _objectID;
    private int _respType;
    private int _soldierType;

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

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        __isset.hp = true;
        this._hp = value;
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

    public int MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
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

    public int SoldierType
    {
      get
      {
        return _soldierType;
      }
      set
      {
        __isset.soldierType = true;
        this._soldierType = value;
      }
    }


    /// <summary>
    /// Flags start false. Read raises one only when the field arrives with its expected type, so a
    /// caller can test a flag to tell a real 0 or false from an absent field.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool cell_x;
      public bool cell_y;
      public bool hp;
      public bool isEnemy;
      public bool maxHp;
      public bool objectID;
      public bool respType;
      public bool soldierType;
    }

    public GVGObjectResponse() {
    }

    /// <summary>
    /// Loops over field headers until Stop and returns after ReadStructEnd. This leaves the stream
    /// positioned at the next list element or at the next field of the enclosing struct.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cell_x = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cell_y = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 alone is a Bool. An I32 sent under ID 4 is skipped, leaving IsEnemy false
            // and unflagged on a new instance.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsEnemy = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ObjectID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RespType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SoldierType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so the enclosing list can still advance past an element
          // that carries extra fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Each block needs only its flag: setting Hp = 0 still writes field 3 with value 0, while
    /// leaving Hp unset writes nothing for it.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVGObjectResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.cell_x) {
        field.Name = "cell_x";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cell_x);
        oprot.WriteFieldEnd();
      }
      if (__isset.cell_y) {
        field.Name = "cell_y";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cell_y);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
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
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.objectID) {
        field.Name = "objectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ObjectID);
        oprot.WriteFieldEnd();
      }
      if (__isset.respType) {
        field.Name = "respType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RespType);
        oprot.WriteFieldEnd();
      }
      if (__isset.soldierType) {
        field.Name = "soldierType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SoldierType);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends this element, after which the enclosing list reader moves on to the
      // next element.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All eight values print regardless of flags, so unset ints show as 0 and IsEnemy shows as
    /// False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVGObjectResponse(");
      __sb.Append("Cell_x: ");
      __sb.Append(Cell_x);
      __sb.Append(",Cell_y: ");
      __sb.Append(Cell_y);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",IsEnemy: ");
      __sb.Append(IsEnemy);
      __sb.Append(",MaxHp: ");
      __sb.Append(MaxHp);
      __sb.Append(",ObjectID: ");
      __sb.Append(ObjectID);
      __sb.Append(",RespType: ");
      __sb.Append(RespType);
      __sb.Append(",SoldierType: ");
      __sb.Append(SoldierType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
