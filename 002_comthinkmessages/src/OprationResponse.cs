/*
 * Holds one operation result as nine optional fields and converts it to and from a Thrift protocol
 * stream. Each property setter records in __isset that its field was assigned. Read fills the
 * object through those setters as fields arrive, and Write checks the flags so that only assigned
 * fields go out, tagged with IDs 1 to 9. A round trip therefore carries presence as well as
 * values: a field the sender never set stays unflagged on a freshly created receiver.
 */
namespace com.think.messages {

  [System.Serializable]
  public class OprationResponse : Thrift.Protocol.TBase
  {
    private int _opration_id;
    private byte _state;
    private string _hint_msg;
    private int _pre_opration_id;
    private int _iconID;
    private byte _postion;
    private int _finish_opration_id;
    private int _ui_id;
    private int _sid;

    /// <summary>
    /// Presence flags, one per field. The matching property setter sets each flag to true, and
    /// nothing in this class clears it. Because this is a public struct field, callers can also set
    /// a flag to false directly, which keeps that field out of Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool opration_id;
      public bool state;
      public bool hint_msg;
      public bool pre_opration_id;
      public bool iconID;
      public bool postion;
      public bool finish_opration_id;
      public bool ui_id;
      public bool sid;
    }

    /// <summary>
    /// Assigning any value, including 0, marks the field present, so Write will send it. On an
    /// unset field the getter returns 0, and only __isset tells the two cases apart.
    /// </summary>
    public int Opration_id {
      get {
        return _opration_id;
      }
      set {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }

    public byte State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    /// <summary>
    /// Setting null still raises the flag, but Write also tests for null and leaves the field out
    /// in that case.
    /// </summary>
    public string Hint_msg {
      get {
        return _hint_msg;
      }
      set {
        __isset.hint_msg = true;
        this._hint_msg = value;
      }
    }

    public int Pre_opration_id {
      get {
        return _pre_opration_id;
      }
      set {
        __isset.pre_opration_id = true;
        this._pre_opration_id = value;
      }
    }

    public int IconID {
      get {
        return _iconID;
      }
      set {
        __isset.iconID = true;
        this._iconID = value;
      }
    }

    public byte Postion {
      get {
        return _postion;
      }
      set {
        __isset.postion = true;
        this._postion = value;
      }
    }

    public int Finish_opration_id {
      get {
        return _finish_opration_id;
      }
      set {
        __isset.finish_opration_id = true;
        this._finish_opration_id = value;
      }
    }

    public int Ui_id {
      get {
        return _ui_id;
      }
      set {
        __isset.ui_id = true;
        this._ui_id = value;
      }
    }

    public int Sid {
      get {
        return _sid;
      }
      set {
        __isset.sid = true;
        this._sid = value;
      }
    }

    /// <summary>
    /// Reads field headers until the Stop marker. A known ID is accepted only when its wire type
    /// matches; otherwise the value is skipped so the stream stays aligned for the next header.
    /// Nothing is reset first, so fields absent from the stream keep the value and flag the object
    /// already had. A repeated ID overwrites the earlier value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct and has no field body, so the loop leaves before ReadFieldEnd; it
        // matches the WriteFieldStop that Write emits last.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              State = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Hint_msg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Pre_opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IconID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Postion = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Finish_opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ui_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sid = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 9 are consumed and dropped, so extra fields from the other side do
          // not break reading.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the assigned fields in ascending ID order, then the Stop marker that Read waits for.
    /// For example, with only Opration_id = 5 and State = 1 set, the output holds field 1 (I32 5),
    /// then field 2 (Byte 1), then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OprationResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so every new block must set all three.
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
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(State);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: a string that is flagged but null is omitted rather than passed to
      // WriteString.
      if (Hint_msg != null && __isset.hint_msg) {
        field.Name = "hint_msg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Hint_msg);
        oprot.WriteFieldEnd();
      }
      if (__isset.pre_opration_id) {
        field.Name = "pre_opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Pre_opration_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.iconID) {
        field.Name = "iconID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IconID);
        oprot.WriteFieldEnd();
      }
      if (__isset.postion) {
        field.Name = "postion";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Postion);
        oprot.WriteFieldEnd();
      }
      if (__isset.finish_opration_id) {
        field.Name = "finish_opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Finish_opration_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.ui_id) {
        field.Name = "ui_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ui_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.sid) {
        field.Name = "sid";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so unset ints appear as 0. A null
    /// Hint_msg appends nothing, which leaves an empty value after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OprationResponse(");
      __sb.Append("Opration_id: ");
      __sb.Append(Opration_id);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Hint_msg: ");
      __sb.Append(Hint_msg);
      __sb.Append(",Pre_opration_id: ");
      __sb.Append(Pre_opration_id);
      __sb.Append(",IconID: ");
      __sb.Append(IconID);
      __sb.Append(",Postion: ");
      __sb.Append(Postion);
      __sb.Append(",Finish_opration_id: ");
      __sb.Append(Finish_opration_id);
      __sb.Append(",Ui_id: ");
      __sb.Append(Ui_id);
      __sb.Append(",Sid: ");
      __sb.Append(Sid);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
