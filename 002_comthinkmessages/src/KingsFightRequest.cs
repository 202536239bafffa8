/*
 * Carries a Thrift request of four i32 values and a one-byte ReqType, all of them value types.
 * Each setter flags its field in __isset. Write sends only the flagged fields in ID order 1–5.
 * Read fills them back through the setters from whatever headers arrive before the stop marker,
 * skipping unknown IDs and mismatched types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class KingsFightRequest : Thrift.Protocol.TBase
  {
    private int _against_id;
    private int _bet_money;
    private int _bet_user_id;
    private int _bet_user_server_id;
    /// <summary>
    /// ReqType is a byte and is read and written as the Thrift Byte type, not I32, so both ends
    /// must use that wire type for field 5.
    /// </summary>
    private byte _reqType;

    public int Against_id
    {
      get
      {
        return _against_id;
      }
      set
      {
        // Because every field is a value type, __isset is the only record of whether a value was
        // supplied; a Bet_money of 0 is sent only if it was assigned.
        __isset.against_id = true;
        this._against_id = value;
      }
    }

    public int Bet_money
    {
      get
      {
        return _bet_money;
      }
      set
      {
        __isset.bet_money = true;
        this._bet_money = value;
      }
    }

    public int Bet_user_id
    {
      get
      {
        return _bet_user_id;
      }
      set
      {
        __isset.bet_user_id = true;
        this._bet_user_id = value;
      }
    }

    public int Bet_user_server_id
    {
      get
      {
        return _bet_user_server_id;
      }
      set
      {
        __isset.bet_user_server_id = true;
        this._bet_user_server_id = value;
      }
    }

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        __isset.reqType = true;
        this._reqType = value;
      }
    }


    /// <summary>
    /// Public flags: clearing one here removes that field from the next Write while its value stays
    /// stored.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool against_id;
      public bool bet_money;
      public bool bet_user_id;
      public bool bet_user_server_id;
      public bool reqType;
    }

    public KingsFightRequest() {
    }

    /// <summary>
    /// Read leaves any field not present in the stream, and its flag, exactly as it was before the
    /// call.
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
              // Field 1 is accepted only as I32; for example, a field 1 carrying a String is
              // skipped and Against_id stays 0 on a new object.
              Against_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bet_user_server_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Field 5 accepts only the Byte type; an I32 sent for it is skipped, and ReqType keeps
            // its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped whole, so the reader stays aligned with the stream.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KingsFightRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for each header. No null checks are needed below, since every field
      // is a value type and the flag alone decides inclusion.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.against_id) {
        field.Name = "against_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Against_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_money) {
        field.Name = "bet_money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_money);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_user_id) {
        field.Name = "bet_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_user_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.bet_user_server_id) {
        field.Name = "bet_user_server_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bet_user_server_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      // The stop marker is the end condition Read's loop looks for.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five values regardless of __isset, so unset fields appear as 0 and look the same
    /// as fields explicitly set to 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("KingsFightRequest(");
      __sb.Append("Against_id: ");
      __sb.Append(Against_id);
      __sb.Append(",Bet_money: ");
      __sb.Append(Bet_money);
      __sb.Append(",Bet_user_id: ");
      __sb.Append(Bet_user_id);
      __sb.Append(",Bet_user_server_id: ");
      __sb.Append(Bet_user_server_id);
      __sb.Append(",ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
