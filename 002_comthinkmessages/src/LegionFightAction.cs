/*
 * Holds a Thrift struct of six fields: ints, a bool, a byte and a list of LegionHarm structs. It
 * moves that struct to and from a Thrift protocol. Setters raise flags in __isset, Read assigns
 * through the setters, and Write emits only the flagged fields in ID order 1 to 6, with the list
 * also needing to be non-null. Each LegionHarm element reads and writes itself in the same stream,
 * in list order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LegionFightAction : Thrift.Protocol.TBase
  {
    private int _attackerInstanceId;
    /// <summary>
    /// Null until assigned. Read always builds a new list here when field 2 arrives with type List.
    /// </summary>
    private System.Collections.Generic.List<LegionHarm> _harmList;
    private bool _isAttackerWin;
    /// <summary>
    /// A C# byte, so 0 to 255, sent as a Thrift Byte.
    /// </summary>
    private byte _listIndex;
    private int _targetInstanceId;
    private int _type;

    public int AttackerInstanceId
    {
      get
      {
        return _attackerInstanceId;
      }
      set
      {
        __isset.attackerInstanceId = true;
        this._attackerInstanceId = value;
      }
    }

    public System.Collections.Generic.List<LegionHarm> HarmList
    {
      get
      {
        return _harmList;
      }
      set
      {
        // Assigning null raises the flag, but Write's null check still leaves the list out.
        __isset.harmList = true;
        this._harmList = value;
      }
    }

    public bool IsAttackerWin
    {
      get
      {
        return _isAttackerWin;
      }
      set
      {
        __isset.isAttackerWin = true;
        this._isAttackerWin = value;
      }
    }

    public byte ListIndex
    {
      get
      {
        return _listIndex;
      }
      set
      {
        __isset.listIndex = true;
        this._listIndex = value;
      }
    }

    public int TargetInstanceId
    {
      get
      {
        return _targetInstanceId;
      }
      set
      {
        __isset.targetInstanceId = true;
        this._targetInstanceId = value;
      }
    }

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


    /// <summary>
    /// Stored by value and changed in place by the setters. Clearing a flag drops that field from
    /// the next Write. Read never clears any flag.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attackerInstanceId;
      public bool harmList;
      public bool isAttackerWin;
      public bool listIndex;
      public bool targetInstanceId;
      public bool type;
    }

    public LegionFightAction() {
    }

    /// <summary>
    /// Reads field headers until Stop. Fields that are not present keep their earlier values and
    /// flags, since nothing is reset before the loop.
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
        // Each known ID accepts one wire type: 1, 5 and 6 I32, 2 List, 3 Bool and 4 Byte. A
        // mismatch or an unknown ID goes to Skip, which consumes the value so the next header is
        // read from the right place.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttackerInstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces the old one. The header count drives the loop, so a count
                // of 2 reads exactly two LegionHarm structs. A count of 0 leaves an empty list
                // with its flag set, not null.
                HarmList = new System.Collections.Generic.List<LegionHarm>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  LegionHarm _elem3;
                  _elem3 = new LegionHarm();
                  _elem3.Read(iprot);
                  HarmList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsAttackerWin = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ListIndex = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetInstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Paired with ReadFieldBegin for every field, including skipped ones.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// For example, with AttackerInstanceId = 10 and IsAttackerWin = false set, the output is field
    /// 1 as I32 10, then field 3 as Bool false, then Stop. The explicit false is written because
    /// its flag is raised.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LegionFightAction");
      oprot.WriteStructBegin(struc);
      // One TField value is reused, and each block sets Name, Type and ID before writing its
      // header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.attackerInstanceId) {
        field.Name = "attackerInstanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttackerInstanceId);
        oprot.WriteFieldEnd();
      }
      if (HarmList != null && __isset.harmList) {
        field.Name = "harmList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and takes HarmList.Count now. The list has to
          // stay unchanged during the loop so that the number of elements written matches that
          // count.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HarmList.Count));
          foreach (LegionHarm _iter4 in HarmList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.isAttackerWin) {
        field.Name = "isAttackerWin";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsAttackerWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.listIndex) {
        field.Name = "listIndex";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ListIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetInstanceId) {
        field.Name = "targetInstanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetInstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Stop closes the struct and ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of flags. HarmList goes through Append(object), which
    /// prints the list's own ToString rather than its elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LegionFightAction(");
      __sb.Append("AttackerInstanceId: ");
      __sb.Append(AttackerInstanceId);
      __sb.Append(",HarmList: ");
      __sb.Append(HarmList);
      __sb.Append(",IsAttackerWin: ");
      __sb.Append(IsAttackerWin);
      __sb.Append(",ListIndex: ");
      __sb.Append(ListIndex);
      __sb.Append(",TargetInstanceId: ");
      __sb.Append(TargetInstanceId);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
