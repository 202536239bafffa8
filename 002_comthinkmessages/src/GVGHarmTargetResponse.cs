/*
 * Holds one hit on a target: a target object ID, an HP amount and a buffer ID, each a 32-bit int.
 * Setters raise flags in __isset, Read fills the properties by field IDs 1 to 3, and Write sends
 * only the flagged values in that ID order, ending with a stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVGHarmTargetResponse : Thrift.Protocol.TBase
  {
    private int _bufferId;
    private int _damageHp;
    private int _targetObjectID;

    public int BufferId
    {
      get
      {
        return _bufferId;
      }
      set
      {
        __isset.bufferId = true;
        this._bufferId = value;
      }
    }

    public int DamageHp
    {
      get
      {
        return _damageHp;
      }
      set
      {
        __isset.damageHp = true;
        this._damageHp = value;
      }
    }

    public int TargetObjectID
    {
      get
      {
        return _targetObjectID;
      }
      set
      {
        __isset.targetObjectID = true;
        this._targetObjectID = value;
      }
    }


    /// <summary>
    /// All flags start false. A flagged 0 is sent, while an unflagged nonzero value is not.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool bufferId;
      public bool damageHp;
      public bool targetObjectID;
    }

    public GVGHarmTargetResponse() {
    }

    /// <summary>
    /// Fields that are absent or sent with a non-I32 type are skipped, so earlier values survive on
    /// a reused instance. Unknown IDs are skipped too, so extra fields from a sender are tolerated.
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
        // Dispatch uses only the ID and wire type; the field names written by Write play no part
        // in reading.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              BufferId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DamageHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetObjectID = iprot.ReadI32();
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
    /// One TField is reused for all three fields, and each block overwrites its name, type and ID
    /// before WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVGHarmTargetResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.bufferId) {
        field.Name = "bufferId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BufferId);
        oprot.WriteFieldEnd();
      }
      if (__isset.damageHp) {
        field.Name = "damageHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DamageHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetObjectID) {
        field.Name = "targetObjectID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetObjectID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of flags, so an unset field shows as 0, the same as a
    /// real 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVGHarmTargetResponse(");
      __sb.Append("BufferId: ");
      __sb.Append(BufferId);
      __sb.Append(",DamageHp: ");
      __sb.Append(DamageHp);
      __sb.Append(",TargetObjectID: ");
      __sb.Append(TargetObjectID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
