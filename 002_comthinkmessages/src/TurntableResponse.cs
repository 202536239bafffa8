/*
 * Carries a response made of four integers and a string list, and moves it to and from a Thrift
 * protocol. Each property setter raises its own __isset flag. Read assigns through those setters,
 * so a decoded message is flagged exactly for the fields that arrived with the expected type.
 * Write then emits only flagged fields, in ID order 1 to 5, before the stop marker. Read never
 * clears flags or values, so reading into a reused instance keeps anything the new stream omits.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TurntableResponse : Thrift.Protocol.TBase
  {
    private int _respType;
    private int _times;
    private int _maxTimes;
    private int _resualt;
    private System.Collections.Generic.List<string> _awardList;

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

    public int Resualt
    {
      get
      {
        return _resualt;
      }
      set
      {
        __isset.resualt = true;
        this._resualt = value;
      }
    }

    public System.Collections.Generic.List<string> AwardList
    {
      get
      {
        return _awardList;
      }
      set
      {
        __isset.awardList = true;
        this._awardList = value;
      }
    }


    /// <summary>
    /// There is one flag per field, and Write checks these rather than the values: an int left at 0
    /// without a flag is omitted, while one set to 0 is sent.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool respType;
      public bool times;
      public bool maxTimes;
      public bool resualt;
      public bool awardList;
    }

    public TurntableResponse() {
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
        // Field IDs, not names, pick the target. Unknown IDs fall to default and are skipped, so a
        // stream carrying extra fields can still be read.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RespType = iprot.ReadI32();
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
              Resualt = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, then exactly the count announced by
                // ReadListBegin is read. A count of 0 yields an empty but flagged list.
                AwardList = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  AwardList.Add(_elem3);
                }
                iprot.ReadListEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TurntableResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, and each block overwrites Name, Type and ID before calling
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.respType) {
        field.Name = "respType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RespType);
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
      if (__isset.resualt) {
        field.Name = "resualt";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Resualt);
        oprot.WriteFieldEnd();
      }
      // AwardList needs both a non-null value and its flag. Setting it to null raises the flag,
      // yet nothing is written, so the reader leaves its own AwardList untouched.
      if (AwardList != null && __isset.awardList) {
        field.Name = "awardList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header records the String element type and the current Count; for example, three
          // awards give TList(String, 3) followed by three WriteString calls. The list must not be
          // modified while the foreach runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, AwardList.Count));
          foreach (string _iter4 in AwardList)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // This stop marker is what ends the reading loop in Read on the other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TurntableResponse(");
      __sb.Append("RespType: ");
      __sb.Append(RespType);
      __sb.Append(",Times: ");
      __sb.Append(Times);
      __sb.Append(",MaxTimes: ");
      __sb.Append(MaxTimes);
      __sb.Append(",Resualt: ");
      __sb.Append(Resualt);
      __sb.Append(",AwardList: ");
      // Append(object) uses the list's own ToString, which for List<T> gives its type name rather
      // than the awards. A null list appends nothing.
      __sb.Append(AwardList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
