/*
 * Carries a client type byte and a 16-bit general version, written to and read from a Thrift
 * protocol as field 1 (Byte) and field 2 (I16). Setters flag each field in __isset, and Write
 * skips unflagged fields. Read marks the fields it finds through the same setters and skips
 * unknown IDs and mistyped fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EnterGameRequest : Thrift.Protocol.TBase
  {
    private byte _clientType;
    /// <summary>
    /// Stored as a 16-bit signed value, so only versions from -32768 to 32767 fit on the wire.
    /// </summary>
    private short _generalVersion;

    public byte ClientType
    {
      get
      {
        return _clientType;
      }
      set
      {
        __isset.clientType = true;
        this._clientType = value;
      }
    }

    public short GeneralVersion
    {
      get
      {
        return _generalVersion;
      }
      set
      {
        __isset.generalVersion = true;
        this._generalVersion = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clientType;
      public bool generalVersion;
    }

    public EnterGameRequest() {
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ClientType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A field 2 sent with a wider integer type such as I32 is not converted. It is
            // skipped, and GeneralVersion keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I16) {
              GeneralVersion = iprot.ReadI16();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EnterGameRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both fields are value types, so the flag alone decides whether each is sent. A request
      // with neither flag set writes only Stop.
      if (__isset.clientType) {
        field.Name = "clientType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ClientType);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalVersion) {
        field.Name = "generalVersion";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(GeneralVersion);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows the stored numbers, so unset fields print as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EnterGameRequest(");
      __sb.Append("ClientType: ");
      __sb.Append(ClientType);
      __sb.Append(",GeneralVersion: ");
      __sb.Append(GeneralVersion);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
