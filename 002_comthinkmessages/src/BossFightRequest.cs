/*
 * Sends two single-byte values as a Thrift struct under field IDs 1 and 2. Setters mark each value
 * present in __isset, and Write emits only flagged values. Read assigns through the setters, so a
 * freshly read request flags exactly the fields that arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private byte _activityId;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Any assignment, including 0, marks Type for Write.
        __isset.type = true;
        this._type = value;
      }
    }

    public byte ActivityId
    {
      get
      {
        return _activityId;
      }
      set
      {
        __isset.activityId = true;
        this._activityId = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool activityId;
    }

    public BossFightRequest() {
    }

    /// <summary>
    /// Only IDs 1 and 2 carrying the Byte wire type are accepted. Any other field, or these IDs
    /// with a different type, is skipped and leaves the property unchanged.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ActivityId = iprot.ReadByte();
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

    /// <summary>
    /// Both fields are value types, so only the flags gate them. A request with nothing assigned
    /// serializes to an empty struct containing just the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightRequest");
      oprot.WriteStructBegin(struc);
      // The same TField is reused for both fields, so every block sets Name, Type and ID before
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
      if (__isset.activityId) {
        field.Name = "activityId";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ActivityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values whether or not they are flagged, so an unsent field shows as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
