/*
 * Carries a request type byte and an activation codes string as a Thrift struct under field IDs 1
 * and 2. Setters record each assigned value in __isset. Write emits the byte whenever its flag is
 * set, emits the string only when it is flagged and non-null, and then writes the Stop marker.
 * Read restores both values from a stream through the same setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ActivationCodesRequest : Thrift.Protocol.TBase
  {
    private byte _reqType;
    private string _activationCodes;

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

    public string ActivationCodes
    {
      get
      {
        return _activationCodes;
      }
      set
      {
        __isset.activationCodes = true;
        this._activationCodes = value;
      }
    }


    /// <summary>
    /// The flags track which values were assigned, since an unassigned byte and one set to 0 both
    /// read as 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool reqType;
      public bool activationCodes;
    }

    public ActivationCodesRequest() {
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
        // Dispatch is by field ID. A known ID with the wrong type, and any unknown ID, is skipped,
        // so extra fields from a peer do not break reading.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              ActivationCodes = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActivationCodesRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only the flag guards the byte: ReqType = 0 is still written, while a never-set ReqType is
      // omitted and the reader keeps its default of 0.
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed, because setting ActivationCodes to null still raises the flag; the
      // null test leaves a flagged null out instead of writing it.
      if (ActivationCodes != null && __isset.activationCodes) {
        field.Name = "activationCodes";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ActivationCodes);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ActivationCodesRequest(");
      __sb.Append("ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",ActivationCodes: ");
      __sb.Append(ActivationCodes);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
