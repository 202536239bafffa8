/*
 * A two-field record, a 16-bit SeatId and a bool IsPoint, nested as field 1 of
 * ClanFightSimpleFightDataResponse and moved over Thrift with the same presence-flag scheme:
 * setters flag fields, Read sets them through the setters, and Write emits only the flagged ones.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightSeatResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Held as a short to match the I16 wire type, so only -32768 to 32767 fit. Read ignores a seat
    /// sent with any other wire type by skipping it.
    /// </summary>
    private short _seatId;
    /// <summary>
    /// Because presence is flagged separately, an explicit IsPoint = false is still written, while
    /// an unset one is omitted; on the receiving side both read back as false.
    /// </summary>
    private bool _isPoint;

    public short SeatId
    {
      get
      {
        return _seatId;
      }
      set
      {
        __isset.seatId = true;
        this._seatId = value;
      }
    }

    public bool IsPoint
    {
      get
      {
        return _isPoint;
      }
      set
      {
        __isset.isPoint = true;
        this._isPoint = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool seatId;
      public bool isPoint;
    }

    public ClanFightSeatResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I16) {
              SeatId = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsPoint = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightSeatResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.seatId) {
        field.Name = "seatId";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(SeatId);
        oprot.WriteFieldEnd();
      }
      if (__isset.isPoint) {
        field.Name = "isPoint";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPoint);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values even when unset, so an empty record shows SeatId: 0 and IsPoint: False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightSeatResponse(");
      __sb.Append("SeatId: ");
      __sb.Append(SeatId);
      __sb.Append(",IsPoint: ");
      __sb.Append(IsPoint);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
