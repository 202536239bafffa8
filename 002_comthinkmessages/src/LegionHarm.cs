/*
 * Pairs a damage amount with a role instance id and serializes the pair as a two-field Thrift
 * struct. Each setter flags its field in __isset, and Read sets fields through those setters as
 * IDs 1 and 2 arrive. Write emits only flagged fields before the stop marker, so an instance with
 * neither property assigned writes an empty struct.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class LegionHarm : Thrift.Protocol.TBase
  {
    private int _damageHp;
    private int _roleInstanceId;

    /// <summary>
    /// Any int is accepted, including 0 or negative values; assigning 0 still marks the field set
    /// and sends it.
    /// </summary>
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

    public int RoleInstanceId
    {
      get
      {
        return _roleInstanceId;
      }
      set
      {
        __isset.roleInstanceId = true;
        this._roleInstanceId = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool damageHp;
      public bool roleInstanceId;
    }

    public LegionHarm() {
    }

    /// <summary>
    /// Fields may arrive in either order. A mismatched wire type or an unknown ID is skipped,
    /// leaving earlier values and flags as they were.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              DamageHp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RoleInstanceId = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LegionHarm");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Guarded only by the flag, because an int has no null state; for example, DamageHp = 0
      // writes field 1 with value 0.
      if (__isset.damageHp) {
        field.Name = "damageHp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DamageHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.roleInstanceId) {
        field.Name = "roleInstanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RoleInstanceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values regardless of flags, so an unset field shows 0, the same as a sent zero.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LegionHarm(");
      __sb.Append("DamageHp: ");
      __sb.Append(DamageHp);
      __sb.Append(",RoleInstanceId: ");
      __sb.Append(RoleInstanceId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
