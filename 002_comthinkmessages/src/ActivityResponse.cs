/*
 * Carries one activity record (name, time text, details, icon, state and a one-byte id) as a
 * Thrift struct that is read from and written to a TProtocol. Each property setter raises a
 * matching flag in __isset, and Write sends only flagged fields, so the flags decide what goes on
 * the wire. Read walks the incoming fields until the Stop marker and routes each one by numeric ID
 * through the same setters, which is how decoded fields become flagged. Field IDs 1 to 6 and their
 * wire types must agree on both sides.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ActivityResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Only the property setters below assign these backing fields, so every stored value has its
    /// __isset flag raised. Assigning a field directly would leave the flag false, and Write would
    /// then drop the value.
    /// </summary>
    private string _activityName;
    private string _dateTime;
    private string _details;
    private int _icon;
    private int _state;
    private byte _activityId;

    public string ActivityName
    {
      get
      {
        return _activityName;
      }
      set
      {
        // The flag is raised for any value, null included. Write still leaves out a null string
        // because it checks both the flag and null.
        __isset.activityName = true;
        this._activityName = value;
      }
    }

    public string DateTime
    {
      get
      {
        return _dateTime;
      }
      set
      {
        __isset.dateTime = true;
        this._dateTime = value;
      }
    }

    public string Details
    {
      get
      {
        return _details;
      }
      set
      {
        __isset.details = true;
        this._details = value;
      }
    }

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        // Assigning 0 still raises the flag, so Icon = 0 is written as an explicit field 4 rather
        // than left out.
        __isset.icon = true;
        this._icon = value;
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


    /// <summary>
    /// Holds one presence flag per field, and Write consults these flags. It is public, so a caller
    /// can clear a flag to keep that field out of Write's output without touching its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool activityName;
      public bool dateTime;
      public bool details;
      public bool icon;
      public bool state;
      public bool activityId;
    }

    public ActivityResponse() {
    }

    /// <summary>
    /// Fills this instance from the protocol. Nothing is reset first, so a field absent from the
    /// input keeps the value and flag it already had.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop-typed field is the end marker of the struct and is the only exit from this loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching ID with the wrong wire type is skipped, not read. For example, ID 1
            // arriving as I32 leaves ActivityName and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.String) {
              ActivityName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              DateTime = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Details = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Field 6 must arrive as a single Byte. An activity id sent as I32 under this ID is
            // skipped.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ActivityId = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 7, are skipped by their declared type, so the next ReadFieldBegin
          // starts at the following field.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the fields in ascending ID order and reuses one TField object for all of them. Each
    /// block sets Name, Type and ID before WriteFieldBegin, so a new field needs all three set.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActivityResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ActivityName != null && __isset.activityName) {
        field.Name = "activityName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ActivityName);
        oprot.WriteFieldEnd();
      }
      if (DateTime != null && __isset.dateTime) {
        field.Name = "dateTime";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DateTime);
        oprot.WriteFieldEnd();
      }
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.activityId) {
        field.Name = "activityId";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ActivityId);
        oprot.WriteFieldEnd();
      }
      // Read above ends only on this Stop marker, so it must follow the last field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whatever its __isset flag, so an unset Icon shows as 0 and a null
    /// string appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ActivityResponse(");
      __sb.Append("ActivityName: ");
      __sb.Append(ActivityName);
      __sb.Append(",DateTime: ");
      __sb.Append(DateTime);
      __sb.Append(",Details: ");
      __sb.Append(Details);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
