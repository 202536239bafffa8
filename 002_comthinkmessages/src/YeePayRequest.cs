/*
 * Carries a request made of two byte-sized type codes, a card number and password string pair and
 * an int fee, and serializes it with Thrift. Setters raise __isset flags, Write sends only flagged
 * fields in ID order 1 to 5, and Read fills properties by field ID. Read skips any field that is
 * unknown or sent with the wrong type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class YeePayRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// PayType and CardType travel as single bytes (TType.Byte), read with ReadByte and written
    /// with WriteByte.
    /// </summary>
    private byte _payType;
    private byte _cardType;
    private string _cardNo;
    private string _cardPw;
    /// <summary>
    /// Sent as a 32-bit I32 and written exactly as given, with no conversion or range handling
    /// here.
    /// </summary>
    private int _cardFee;

    public byte PayType
    {
      get
      {
        return _payType;
      }
      set
      {
        __isset.payType = true;
        this._payType = value;
      }
    }

    public byte CardType
    {
      get
      {
        return _cardType;
      }
      set
      {
        __isset.cardType = true;
        this._cardType = value;
      }
    }

    public string CardNo
    {
      get
      {
        return _cardNo;
      }
      set
      {
        __isset.cardNo = true;
        this._cardNo = value;
      }
    }

    public string CardPw
    {
      get
      {
        return _cardPw;
      }
      set
      {
        __isset.cardPw = true;
        this._cardPw = value;
      }
    }

    public int CardFee
    {
      get
      {
        return _cardFee;
      }
      set
      {
        __isset.cardFee = true;
        this._cardFee = value;
      }
    }


    /// <summary>
    /// Each flag turns true on the first assignment and, apart from direct edits to this public
    /// struct, never turns false again.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool payType;
      public bool cardType;
      public bool cardNo;
      public bool cardPw;
      public bool cardFee;
    }

    public YeePayRequest() {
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
            // Fields 1 and 2 are accepted only as TType.Byte; sent with any other type they are
            // skipped, and PayType or CardType keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              PayType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              CardType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              CardNo = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              CardPw = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CardFee = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("YeePayRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.payType) {
        field.Name = "payType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(PayType);
        oprot.WriteFieldEnd();
      }
      if (__isset.cardType) {
        field.Name = "cardType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(CardType);
        oprot.WriteFieldEnd();
      }
      // CardNo and CardPw are left out while null even if their flag is set, so assigning null
      // after a value drops the field from the output.
      if (CardNo != null && __isset.cardNo) {
        field.Name = "cardNo";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardNo);
        oprot.WriteFieldEnd();
      }
      if (CardPw != null && __isset.cardPw) {
        field.Name = "cardPw";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardPw);
        oprot.WriteFieldEnd();
      }
      // CardFee needs only its flag, so a set fee of 0 is still written as field 5.
      if (__isset.cardFee) {
        field.Name = "cardFee";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CardFee);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Prints the fields in ID order, the two bytes as numbers, and unset values as their
      // defaults.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("YeePayRequest(");
      __sb.Append("PayType: ");
      __sb.Append(PayType);
      __sb.Append(",CardType: ");
      __sb.Append(CardType);
      __sb.Append(",CardNo: ");
      __sb.Append(CardNo);
      __sb.Append(",CardPw: ");
      __sb.Append(CardPw);
      __sb.Append(",CardFee: ");
      __sb.Append(CardFee);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
