/*
 * Carries two optional fields, a byte Type and an int GeneralId, over a Thrift protocol. Setters
 * raise the __isset flags that decide what Write sends, and Read assigns through those setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerOrdnanceBagRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Both fields default to 0, and only the __isset flags tell a real 0 apart from an absent
    /// field.
    /// </summary>
    private byte _type;
    private int _generalId;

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

    public int GeneralId
    {
      get
      {
        return _generalId;
      }
      set
      {
        __isset.generalId = true;
        this._generalId = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool generalId;
    }

    public PlayerOrdnanceBagRequest() {
    }

    /// <summary>
    /// Reads fields until the Stop marker. Unknown IDs, and any field whose wire type is not the
    /// expected Byte or I32, are skipped and leave that property and its flag untouched.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerOrdnanceBagRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A field is written only if its flag is set, so a new instance with no setter called writes
      // just the Stop marker.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values even when unset, showing 0 for each.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerOrdnanceBagRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",GeneralId: ");
      __sb.Append(GeneralId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
