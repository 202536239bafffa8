/*
 * Carries a byte Type, a bool Ischecked and an int TargetID to and from a Thrift protocol under
 * field IDs 1, 2 and 3. Each setter raises its __isset flag, and Write emits only flagged fields,
 * so an unset Ischecked and an explicit false differ on the wire. Read loops until the Stop
 * marker, dispatches on ID and wire type, and skips anything else.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ConfirmmationRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private bool _ischecked;
    private int _targetID;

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

    public bool Ischecked
    {
      get
      {
        return _ischecked;
      }
      set
      {
        __isset.ischecked = true;
        this._ischecked = value;
      }
    }

    public int TargetID
    {
      get
      {
        return _targetID;
      }
      set
      {
        __isset.targetID = true;
        this._targetID = value;
      }
    }


    /// <summary>
    /// Only setters raise these flags and nothing here clears them, so a reused instance keeps
    /// fields from earlier reads or assignments marked for writing.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool ischecked;
      public bool targetID;
    }

    public ConfirmmationRequest() {
    }

    /// <summary>
    /// Read does not clear earlier state and only fields present in the stream change; for example,
    /// a stream holding just field 3 updates TargetID and leaves Type and Ischecked as they were.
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
            // A bool is accepted only with the Bool wire type; a field 2 sent as I32 is skipped,
            // not converted.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Ischecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetID = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConfirmmationRequest");
      oprot.WriteStructBegin(struc);
      // The single TField is reused, with Name, Type and ID overwritten before each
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
      if (__isset.ischecked) {
        field.Name = "ischecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Ischecked);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetID) {
        field.Name = "targetID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ConfirmmationRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Ischecked: ");
      __sb.Append(Ischecked);
      __sb.Append(",TargetID: ");
      __sb.Append(TargetID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
