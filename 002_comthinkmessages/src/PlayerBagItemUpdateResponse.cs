/*
 * Pairs a one-byte Type with a nested BagResponse and serialises them as Thrift fields 1 (Byte)
 * and 2 (Struct). The nested value is handled by delegation. Read creates a fresh BagResponse and
 * calls its Read on the same protocol. Write calls BagResponse.Write between the field begin and
 * end markers. As in the other messages, setters flag presence in __isset and Write emits only
 * flagged fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerBagItemUpdateResponse : Thrift.Protocol.TBase
  {
    private byte _type;
    private BagResponse _bagResponse;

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

    public BagResponse BagResponse
    {
      get
      {
        return _bagResponse;
      }
      set
      {
        __isset.bagResponse = true;
        this._bagResponse = value;
      }
    }


    /// <summary>
    /// Flags for Type and the nested response. Setting BagResponse flags it even when the value is
    /// null.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool bagResponse;
    }

    public PlayerBagItemUpdateResponse() {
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
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new instance is created each time field 2 arrives, replacing any earlier one.
              // The setter flags it before its contents are read.
              BagResponse = new BagResponse();
              BagResponse.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerBagItemUpdateResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // Requires both a non-null object and the flag, so a BagResponse set to null is omitted
      // despite being flagged.
      if (BagResponse != null && __isset.bagResponse) {
        field.Name = "bagResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        BagResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerBagItemUpdateResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",BagResponse: ");
      // The null check avoids calling ToString on a missing nested object, which is shown as
      // <null> instead.
      __sb.Append(BagResponse== null ? "<null>" : BagResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
