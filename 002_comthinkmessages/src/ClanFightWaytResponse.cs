/*
 * Describes one way between PointA and PointB, with a name, a time, a two-way switch, an id and a
 * set of ClanFightPlayerResponse entries for each end, and moves it across a Thrift protocol.
 * Property setters raise flags in __isset. Read assigns through those setters, and Write sends
 * only the flagged fields, in ID order 1 to 8. The two player sets hold nested structs. Reading
 * and writing each element is handed to ClanFightPlayerResponse's own Read and Write on the same
 * protocol, so the outer code and the element code must consume the stream in step.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightWaytResponse : Thrift.Protocol.TBase
  {
    private string _wayName;
    private short _pointA;
    private short _pointB;
    private int _wayTime;
    private bool _twoWay;
    /// <summary>
    /// Both player sets are null until they are assigned or read. Write checks them for null, but
    /// ToString appends them as they are.
    /// </summary>
    private Thrift.Collections.THashSet<ClanFightPlayerResponse> _fightPlayerOfASet;
    private Thrift.Collections.THashSet<ClanFightPlayerResponse> _fightPlayerOfBSet;
    private int _id;

    public string WayName
    {
      get
      {
        return _wayName;
      }
      set
      {
        __isset.wayName = true;
        this._wayName = value;
      }
    }

    public short PointA
    {
      get
      {
        return _pointA;
      }
      set
      {
        __isset.pointA = true;
        this._pointA = value;
      }
    }

    public short PointB
    {
      get
      {
        return _pointB;
      }
      set
      {
        __isset.pointB = true;
        this._pointB = value;
      }
    }

    public int WayTime
    {
      get
      {
        return _wayTime;
      }
      set
      {
        __isset.wayTime = true;
        this._wayTime = value;
      }
    }

    public bool TwoWay
    {
      get
      {
        return _twoWay;
      }
      set
      {
        __isset.twoWay = true;
        this._twoWay = value;
      }
    }

    public Thrift.Collections.THashSet<ClanFightPlayerResponse> FightPlayerOfASet
    {
      get
      {
        return _fightPlayerOfASet;
      }
      set
      {
        // Assigning a set raises the flag and keeps a reference to the caller's set, so later
        // changes to that set show up in the next Write.
        __isset.fightPlayerOfASet = true;
        this._fightPlayerOfASet = value;
      }
    }

    public Thrift.Collections.THashSet<ClanFightPlayerResponse> FightPlayerOfBSet
    {
      get
      {
        return _fightPlayerOfBSet;
      }
      set
      {
        __isset.fightPlayerOfBSet = true;
        this._fightPlayerOfBSet = value;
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
    /// Holds one flag per property, all false on construction. Clearing a flag here stops Write
    /// from sending that field without changing the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool wayName;
      public bool pointA;
      public bool pointB;
      public bool wayTime;
      public bool twoWay;
      public bool fightPlayerOfASet;
      public bool fightPlayerOfBSet;
      public bool id;
    }

    public ClanFightWaytResponse() {
    }

    /// <summary>
    /// Loops field by field until Stop. Each case checks the wire type before reading, so a field
    /// sent with an unexpected type, or with an unknown ID, is skipped whole rather than misread,
    /// and the stream stays aligned for the next field header.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              WayName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I16) {
              PointA = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I16) {
              PointB = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WayTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              TwoWay = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A fresh set replaces any earlier one before the elements are read, so reading
                // into a reused instance never merges with old players. An announced count of 0
                // leaves an empty set that is still flagged.
                FightPlayerOfASet = new Thrift.Collections.THashSet<ClanFightPlayerResponse>();
                Thrift.Protocol.TSet _list1 = iprot.ReadSetBegin();
                // The loop runs exactly the announced count. For example, a set header with count
                // 3 leads to three nested Read calls, each consuming one whole player struct from
                // the stream.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightPlayerResponse _elem3;
                  _elem3 = new ClanFightPlayerResponse();
                  _elem3.Read(iprot);
                  FightPlayerOfASet.Add(_elem3);
                }
                // ReadSetEnd must come after the last element so the protocol is positioned at the
                // next field header.
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                FightPlayerOfBSet = new Thrift.Collections.THashSet<ClanFightPlayerResponse>();
                Thrift.Protocol.TSet _list4 = iprot.ReadSetBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ClanFightPlayerResponse _elem6;
                  _elem6 = new ClanFightPlayerResponse();
                  _elem6.Read(iprot);
                  FightPlayerOfBSet.Add(_elem6);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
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

    /// <summary>
    /// Reuses one TField for every field, overwriting its name, type and ID before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightWaytResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Reference fields need both a non-null value and a raised flag. The value fields below need
      // only the flag, so PointA = 0 is still sent once it has been assigned.
      if (WayName != null && __isset.wayName) {
        field.Name = "wayName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(WayName);
        oprot.WriteFieldEnd();
      }
      if (__isset.pointA) {
        field.Name = "pointA";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(PointA);
        oprot.WriteFieldEnd();
      }
      if (__isset.pointB) {
        field.Name = "pointB";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(PointB);
        oprot.WriteFieldEnd();
      }
      if (__isset.wayTime) {
        field.Name = "wayTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WayTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.twoWay) {
        field.Name = "twoWay";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(TwoWay);
        oprot.WriteFieldEnd();
      }
      if (FightPlayerOfASet != null && __isset.fightPlayerOfASet) {
        field.Name = "fightPlayerOfASet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header records Struct as the element type and takes the count from the set at this
          // moment. The reader's loop runs that many element reads, so the count must match the
          // number of elements written after it.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.Struct, FightPlayerOfASet.Count));
          foreach (ClanFightPlayerResponse _iter7 in FightPlayerOfASet)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FightPlayerOfBSet != null && __isset.fightPlayerOfBSet) {
        field.Name = "fightPlayerOfBSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.Struct, FightPlayerOfBSet.Count));
          foreach (ClanFightPlayerResponse _iter8 in FightPlayerOfBSet)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct, and it is what breaks the Read loop on the receiving
      // side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appends every property whatever its flag, so unset values show their defaults (0, false),
    /// and a null WayName adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightWaytResponse(");
      __sb.Append("WayName: ");
      __sb.Append(WayName);
      __sb.Append(",PointA: ");
      __sb.Append(PointA);
      __sb.Append(",PointB: ");
      __sb.Append(PointB);
      __sb.Append(",WayTime: ");
      __sb.Append(WayTime);
      __sb.Append(",TwoWay: ");
      __sb.Append(TwoWay);
      __sb.Append(",FightPlayerOfASet: ");
      __sb.Append(FightPlayerOfASet);
      __sb.Append(",FightPlayerOfBSet: ");
      __sb.Append(FightPlayerOfBSet);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
