/*
 * Holds a quest list reply, made of a byte-typed Type, several int counters and a list of
 * QuestResponse records, and moves it to and from the Thrift wire format. Setters raise the
 * matching __isset flag, and Read fills the object through them. Write sends only flagged fields,
 * with an extra non-null check on the list. Field IDs 1 to 6 and their wire types must match
 * between Read and Write, and each list element handles its own encoding.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Held as a C# byte, so values run from 0 to 255 and travel as a Thrift Byte field.
    /// </summary>
    private byte _type;
    private int _times;
    private int _maxTimes;
    private int _neendGold;
    private int _refeshGold;
    private System.Collections.Generic.List<QuestResponse> _questResponseList;

    public byte Type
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

    public int MaxTimes
    {
      get
      {
        return _maxTimes;
      }
      set
      {
        __isset.maxTimes = true;
        this._maxTimes = value;
      }
    }

    public int NeendGold
    {
      get
      {
        return _neendGold;
      }
      set
      {
        __isset.neendGold = true;
        this._neendGold = value;
      }
    }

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

    public System.Collections.Generic.List<QuestResponse> QuestResponseList
    {
      get
      {
        return _questResponseList;
      }
      set
      {
        __isset.questResponseList = true;
        this._questResponseList = value;
      }
    }


    /// <summary>
    /// This is a public field, so callers can raise or clear a flag in place. Times = 0 set through
    /// the property is still written, while clearing times leaves field 2 out of Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool times;
      public bool maxTimes;
      public bool neendGold;
      public bool refeshGold;
      public bool questResponseList;
    }

    public QuestListResponse() {
    }

    /// <summary>
    /// Reads until Stop, in any arrival order. Fields not present keep their previous values and
    /// flags, so a reused instance can carry them over.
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
            // Field 1 is accepted only as a Byte. A wider integer type for the same ID is skipped,
            // leaving Type at 0 and its flag false.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxTimes = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeendGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RefeshGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one. A header count of 5 creates five
                // QuestResponse objects, each reading its own struct in order before ReadListEnd;
                // a count of 0 gives an empty, non-null list.
                QuestResponseList = new System.Collections.Generic.List<QuestResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  QuestResponse _elem3;
                  _elem3 = new QuestResponse();
                  _elem3.Read(iprot);
                  QuestResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by their wire type, so the reader stays aligned on the
            // stream and reaches the Stop marker.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ID order. The five value fields need only their flags, while the
    /// list also needs to be non-null; the single TField is reset in every block.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.times) {
        field.Name = "times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Times);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxTimes) {
        field.Name = "maxTimes";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxTimes);
        oprot.WriteFieldEnd();
      }
      if (__isset.neendGold) {
        field.Name = "neendGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeendGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.refeshGold) {
        field.Name = "refeshGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefeshGold);
        oprot.WriteFieldEnd();
      }
      if (QuestResponseList != null && __isset.questResponseList) {
        field.Name = "questResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken here, and the loop writes exactly that many element structs,
          // each through its own Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, QuestResponseList.Count));
          foreach (QuestResponse _iter4 in QuestResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker terminates the peer's Read loop for this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all properties whether set or not. Type prints as its number, and the list prints as
    /// List's own ToString rather than its elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestListResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Times: ");
      __sb.Append(Times);
      __sb.Append(",MaxTimes: ");
      __sb.Append(MaxTimes);
      __sb.Append(",NeendGold: ");
      __sb.Append(NeendGold);
      __sb.Append(",RefeshGold: ");
      __sb.Append(RefeshGold);
      __sb.Append(",QuestResponseList: ");
      __sb.Append(QuestResponseList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
