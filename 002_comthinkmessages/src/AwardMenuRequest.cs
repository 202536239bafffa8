/*
 * A request that carries one award type as a single byte in field 1 of a Thrift struct. The setter
 * raises the presence flag. Write sends the byte only when that flag is set, and Read restores it
 * through the same setter.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AwardMenuRequest : Thrift.Protocol.TBase
  {
    private byte _award_type;

    /// <summary>
    /// Declared as byte, so it holds 0 to 255.
    /// </summary>
    public byte Award_type
    {
      get
      {
        return _award_type;
      }
      set
      {
        __isset.award_type = true;
        this._award_type = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool award_type;
    }

    public AwardMenuRequest() {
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
            // Only a Byte-typed field 1 is accepted. An I32 sent under ID 1 is skipped and
            // Award_type stays unset, so both sides must use the one-byte type.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Award_type = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardMenuRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An unassigned value is omitted entirely rather than sent as 0, so the receiver can tell
      // "not given" apart from zero.
      if (__isset.award_type) {
        field.Name = "award_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Award_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AwardMenuRequest(");
      __sb.Append("Award_type: ");
      __sb.Append(Award_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
