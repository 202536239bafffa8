/*
 * Carries a response across a Thrift protocol: three ints (Type, Number and Times), a byte
 * CurrentDay, a byte-to-byte map and a byte-keyed map of QianDaoAwardResponse records. Read
 * decodes the scalars directly and rebuilds each map entry by entry, handing award values to
 * QianDaoAwardResponse.Read. Write mirrors this and hands each award to its Write. Setters raise
 * __isset flags, and only flagged fields are written; a map is also left out when it is null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QianDaoResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Type is read and written as an I32 in field 1 here. Read accepts it only with that wire
    /// type.
    /// </summary>
    private int _type;
    private int _number;
    private int _times;
    private byte _currentDay;
    /// <summary>
    /// Keys and values are single bytes, so the map holds at most 256 distinct keys.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, byte> _dayStateMap;
    private System.Collections.Generic.Dictionary<byte, QianDaoAwardResponse> _qianDaoAwardMap;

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

    public int Number
    {
      get
      {
        return _number;
      }
      set
      {
        __isset.number = true;
        this._number = value;
      }
    }

    public int Times
    {
      get
      {
        return _times;
      }
      set
      {
        __isset.times = true;
        this._times = value;
      }
    }

    public byte CurrentDay
    {
      get
      {
        return _currentDay;
      }
      set
      {
        __isset.currentDay = true;
        this._currentDay = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, byte> DayStateMap
    {
      get
      {
        return _dayStateMap;
      }
      set
      {
        __isset.dayStateMap = true;
        this._dayStateMap = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, QianDaoAwardResponse> QianDaoAwardMap
    {
      get
      {
        return _qianDaoAwardMap;
      }
      set
      {
        __isset.qianDaoAwardMap = true;
        this._qianDaoAwardMap = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool number;
      public bool times;
      public bool currentDay;
      public bool dayStateMap;
      public bool qianDaoAwardMap;
    }

    public QianDaoResponse() {
    }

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
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              CurrentDay = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Assigning a new dictionary discards any earlier map. The indexer write below
                // means a key repeated in the stream keeps its last value instead of throwing, as
                // Add would.
                DayStateMap = new System.Collections.Generic.Dictionary<byte, byte>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  byte _val4;
                  // Each entry is read as a key byte followed by a value byte, the same order
                  // Write uses.
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadByte();
                  DayStateMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                QianDaoAwardMap = new System.Collections.Generic.Dictionary<byte, QianDaoAwardResponse>();
                Thrift.Protocol.TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  byte _key7;
                  QianDaoAwardResponse _val8;
                  _key7 = iprot.ReadByte();
                  // Each value gets its own instance, so entries share no state. If decoding fails
                  // partway, the entries read so far remain in QianDaoAwardMap.
                  _val8 = new QianDaoAwardResponse();
                  _val8.Read(iprot);
                  QianDaoAwardMap[_key7] = _val8;
                }
                iprot.ReadMapEnd();
              }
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QianDaoResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      if (__isset.times) {
        field.Name = "times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Times);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentDay) {
        field.Name = "currentDay";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(CurrentDay);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed. A null map would fail at Count, and an unassigned map is left
      // out so the reader keeps its default.
      if (DayStateMap != null && __isset.dayStateMap) {
        field.Name = "dayStateMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The count passed here must match the number of entries written, so the dictionary must
          // not change while Write runs.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Byte, DayStateMap.Count));
          // Entries go out in the dictionary's enumeration order. Read does not depend on that
          // order, because it stores each entry by key.
          foreach (byte _iter9 in DayStateMap.Keys)
          {
            oprot.WriteByte(_iter9);
            oprot.WriteByte(DayStateMap[_iter9]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (QianDaoAwardMap != null && __isset.qianDaoAwardMap) {
        field.Name = "qianDaoAwardMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, QianDaoAwardMap.Count));
          foreach (byte _iter10 in QianDaoAwardMap.Keys)
          {
            oprot.WriteByte(_iter10);
            // Each value is written as a nested struct with its own field headers and stop marker.
            // A null value in the dictionary would fail at this call, so values must not be null.
            QianDaoAwardMap[_iter10].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Closes the struct after the last flagged field, even when nothing else was written.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the scalars regardless of their flags, so unset ones appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QianDaoResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(",Times: ");
      __sb.Append(Times);
      __sb.Append(",CurrentDay: ");
      __sb.Append(CurrentDay);
      __sb.Append(",DayStateMap: ");
      __sb.Append(DayStateMap);
      __sb.Append(",QianDaoAwardMap: ");
      __sb.Append(QianDaoAwardMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
