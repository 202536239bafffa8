/*
 * Encodes a query to and from a Thrift protocol as fields 1 to 4: a byte Type, an int User_id, an
 * int GeneralId and a long User_id_long. Setters raise __isset flags, Write sends only the flagged
 * fields in ID order, and Read assigns matching fields through the setters while skipping unknown
 * or mistyped ones. User_id and User_id_long are independent fields. Setting one does not touch
 * the other, so a message may carry either, both or neither.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QueryPlayerDetailRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _user_id;
    private int _generalId;
    /// <summary>
    /// Sent as I64 in field 4, so it holds ids beyond the int range. For example, 3000000000 fits
    /// here but exceeds User_id's maximum of 2147483647.
    /// </summary>
    private long _user_id_long;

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

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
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

    public long User_id_long
    {
      get
      {
        return _user_id_long;
      }
      set
      {
        __isset.user_id_long = true;
        this._user_id_long = value;
      }
    }


    /// <summary>
    /// Callers can test these flags to tell a field that was never received from one received as 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool user_id;
      public bool generalId;
      public bool user_id_long;
    }

    public QueryPlayerDetailRequest() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Loops over field headers until the stop marker, dispatching on ID and checking each
      // field's wire type before reading it.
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
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 is accepted only as I64. If a sender writes it as I32, it is skipped and
            // User_id_long keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I64) {
              User_id_long = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by their declared type, so extra fields in the stream do not
            // break decoding.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QueryPlayerDetailRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all four fields. Name, Type and ID are each reset before every
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      // With only User_id = 7 assigned, the output is field 2 holding 7 and then the stop marker.
      // Type, GeneralId and User_id_long are left out.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      // Assigning User_id_long = 0 still sends field 4. Only a property that was never assigned is
      // left out.
      if (__isset.user_id_long) {
        field.Name = "user_id_long";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id_long);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whether or not they were set, so the text alone cannot tell an unset
    /// field from a zero.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QueryPlayerDetailRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",GeneralId: ");
      __sb.Append(GeneralId);
      __sb.Append(",User_id_long: ");
      __sb.Append(User_id_long);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
