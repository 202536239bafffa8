/*
 * Holds three int values for one notification entry and reads or writes them as Thrift fields 1 to
 * 3. Setters flag presence, and Write emits only flagged values. Read assigns through the setters
 * until Stop, skipping unknown IDs and wrong wire types. OprationNotifyListResponse reads and
 * writes lists of these entries.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class OprationNotifyResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing ints default to 0; only the setters or Read change them.
    /// </summary>
    private int _opration_id;
    private int _state;
    private int _sequence;

    /// <summary>
    /// Setting any value, 0 included, marks field 1 for output.
    /// </summary>
    public int Opration_id
    {
      get
      {
        return _opration_id;
      }
      set
      {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }

    public int State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public int Sequence
    {
      get
      {
        return _sequence;
      }
      set
      {
        __isset.sequence = true;
        this._sequence = value;
      }
    }


    /// <summary>
    /// Presence flags, all false on a new instance; Write checks them, not the values, so an unset
    /// field is omitted even though its property reads 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool opration_id;
      public bool state;
      public bool sequence;
    }

    public OprationNotifyResponse() {
    }

    /// <summary>
    /// Reads fields until Stop; values missing from the stream keep their prior contents and flags.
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
            // Each case accepts only an I32. Any other type for a known ID is skipped, so the
            // property and its flag stay unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sequence = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every field, skipped or read, before the loop fetches the next one.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ID order, then Stop. An entry with no fields set produces only the
    /// struct frame and Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OprationNotifyResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, with Name, Type and ID set anew before each field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.sequence) {
        field.Name = "sequence";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sequence);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values even when unset; unset ones appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OprationNotifyResponse(");
      __sb.Append("Opration_id: ");
      __sb.Append(Opration_id);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Sequence: ");
      __sb.Append(Sequence);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
