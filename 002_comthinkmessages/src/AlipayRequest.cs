/*
 * Carries a trade number, an integer fee and a subject line as a Thrift struct with field IDs 1 to
 * 3. Setters flag each field in __isset. Write sends a string only when it is flagged and
 * non-null, and sends the fee whenever it is flagged. Read routes incoming fields by ID and type
 * through those same setters and skips any field it does not expect.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AlipayRequest : Thrift.Protocol.TBase
  {
    private string _out_trade_no;
    /// <summary>
    /// The fee is a 32-bit integer on the wire (I32), so this field holds no fractional part.
    /// </summary>
    private int _total_fee;
    private string _subject;

    public string Out_trade_no
    {
      get
      {
        return _out_trade_no;
      }
      set
      {
        __isset.out_trade_no = true;
        this._out_trade_no = value;
      }
    }

    public int Total_fee
    {
      get
      {
        return _total_fee;
      }
      set
      {
        __isset.total_fee = true;
        this._total_fee = value;
      }
    }

    public string Subject
    {
      get
      {
        return _subject;
      }
      set
      {
        __isset.subject = true;
        this._subject = value;
      }
    }


    /// <summary>
    /// No setter here clears a flag; a flag becomes false again only by assigning to __isset
    /// directly.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool out_trade_no;
      public bool total_fee;
      public bool subject;
    }

    public AlipayRequest() {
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
        // Read ignores field names and picks the target by ID alone. Renaming a property therefore
        // leaves decoding unchanged, while changing a field's ID does not.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Out_trade_no = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Total_fee = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Subject = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AlipayRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Out_trade_no != null && __isset.out_trade_no) {
        field.Name = "out_trade_no";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Out_trade_no);
        oprot.WriteFieldEnd();
      }
      // Only the flag gates the fee, so Total_fee = 0 is still sent as field 2 with value 0.
      if (__isset.total_fee) {
        field.Name = "total_fee";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Total_fee);
        oprot.WriteFieldEnd();
      }
      if (Subject != null && __isset.subject) {
        field.Name = "subject";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Subject);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null string appends nothing, so an unset subject reads as ",Subject: )".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AlipayRequest(");
      __sb.Append("Out_trade_no: ");
      __sb.Append(Out_trade_no);
      __sb.Append(",Total_fee: ");
      __sb.Append(Total_fee);
      __sb.Append(",Subject: ");
      __sb.Append(Subject);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
