/*
 * Holds one integer award type and converts it to and from the Thrift wire format as field 1. The
 * Award_type setter raises __isset.award_type, and Write emits the field only while that flag is
 * true. A new, untouched object therefore serializes as an empty struct containing only the Stop
 * marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class AwardDeleteResponse : Thrift.Protocol.TBase
  {
    private int _award_type;

    public int Award_type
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

    public AwardDeleteResponse() {
    }

    /// <summary>
    /// Any other field ID, or field 1 with a type other than I32, is skipped. When field 1 is
    /// absent, the earlier value and flag remain.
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
              Award_type = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AwardDeleteResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.award_type) {
        field.Name = "award_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AwardDeleteResponse(");
      __sb.Append("Award_type: ");
      // Shows 0 for a value that was never assigned, because ToString ignores the flag.
      __sb.Append(Award_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
