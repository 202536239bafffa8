/*
 * Holds a byte, an integer and a second byte for a Thrift request, with IDs 1, 2 and 3 in
 * declaration order. Each setter flags its field in __isset, so Write sends only what was
 * assigned. Read mirrors Write, skipping unknown IDs and mismatched types.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerWashPointRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _general_id;
    private byte _washType;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Flagged on every assignment, including 0.
        __isset.type = true;
        this._type = value;
      }
    }

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public byte WashType
    {
      get
      {
        return _washType;
      }
      set
      {
        __isset.washType = true;
        this._washType = value;
      }
    }


    /// <summary>
    /// All flags start false. Read and the setters only set them to true, never back to false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool general_id;
      public bool washType;
    }

    public PlayerWashPointRequest() {
    }

    /// <summary>
    /// Fields absent from the incoming message keep any value the instance already had.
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
        // Field 3, WashType, is read only as Byte. An I32 or other type under ID 3 is skipped,
        // leaving WashType unset.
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              WashType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This closes every field, including one that was skipped, before the next header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerWashPointRequest");
      oprot.WriteStructBegin(struc);
      // A single TField is reused; each block sets all three of its properties before use.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // WashType 0 is written only if it was assigned, since the flag, not the value, decides.
      if (__isset.washType) {
        field.Name = "washType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(WashType);
        oprot.WriteFieldEnd();
      }
      // Stop is always written, even for an empty request, so the reader's loop terminates.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all values regardless of flags. For example, Type 1, General_id 7 and WashType 3 give
    /// PlayerWashPointRequest(Type: 1,General_id: 7,WashType: 3).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerWashPointRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",WashType: ");
      __sb.Append(WashType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
