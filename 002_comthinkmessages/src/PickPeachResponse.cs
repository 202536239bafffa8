/*
 * Carries seven integer values: a required level, a surplus count, an invite count and cost, the
 * award exp, the next award exp and an upgrade indicator. They travel as Thrift I32 fields with
 * IDs 1 to 7. Setters flag each value in __isset. Write emits the flagged values in ID order and
 * ends with Stop. Read reads fields until Stop, assigning through the setters so received values
 * are flagged, and skips unknown IDs and any field whose wire type is not I32.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PickPeachResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Unlike the other fields, this one is camel-cased, and Write uses the same spelling,
    /// requiredLevel, as the wire name for ID 1.
    /// </summary>
    private int _requiredLevel;
    private int _surplus_num;
    private int _invite_num;
    private int _invite_consume;
    private int _award_exp;
    private int _next_award_exp;
    /// <summary>
    /// Is_upgrade is an int on the wire (I32, ID 7), not a Bool. A peer that sends a Bool here has
    /// it skipped.
    /// </summary>
    private int _is_upgrade;

    public int RequiredLevel
    {
      get
      {
        return _requiredLevel;
      }
      set
      {
        __isset.requiredLevel = true;
        this._requiredLevel = value;
      }
    }

    public int Surplus_num
    {
      get
      {
        return _surplus_num;
      }
      set
      {
        __isset.surplus_num = true;
        this._surplus_num = value;
      }
    }

    public int Invite_num
    {
      get
      {
        return _invite_num;
      }
      set
      {
        __isset.invite_num = true;
        this._invite_num = value;
      }
    }

    public int Invite_consume
    {
      get
      {
        return _invite_consume;
      }
      set
      {
        __isset.invite_consume = true;
        this._invite_consume = value;
      }
    }

    public int Award_exp
    {
      get
      {
        return _award_exp;
      }
      set
      {
        __isset.award_exp = true;
        this._award_exp = value;
      }
    }

    public int Next_award_exp
    {
      get
      {
        return _next_award_exp;
      }
      set
      {
        __isset.next_award_exp = true;
        this._next_award_exp = value;
      }
    }

    public int Is_upgrade
    {
      get
      {
        return _is_upgrade;
      }
      set
      {
        __isset.is_upgrade = true;
        this._is_upgrade = value;
      }
    }


    /// <summary>
    /// One flag per field, set only by the setters and never cleared here. Assigning 0 to a value
    /// still causes Write to send it.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool requiredLevel;
      public bool surplus_num;
      public bool invite_num;
      public bool invite_consume;
      public bool award_exp;
      public bool next_award_exp;
      public bool is_upgrade;
    }

    public PickPeachResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Reads one field header per pass and stops only at a Stop header. Fields that never
        // arrive keep their earlier values and flags.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RequiredLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Surplus_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Invite_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Invite_consume = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Next_award_exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // A Bool sent under ID 7 does not match I32, so it is skipped and Is_upgrade stays
            // unset.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Is_upgrade = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs beyond 7 are skipped as a whole, so extra fields from a sender are ignored.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PickPeachResponse");
      oprot.WriteStructBegin(struc);
      // The same TField object is refilled for each of up to seven fields before its
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.requiredLevel) {
        field.Name = "requiredLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RequiredLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.surplus_num) {
        field.Name = "surplus_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Surplus_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.invite_num) {
        field.Name = "invite_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Invite_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.invite_consume) {
        field.Name = "invite_consume";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Invite_consume);
        oprot.WriteFieldEnd();
      }
      if (__isset.award_exp) {
        field.Name = "award_exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.next_award_exp) {
        field.Name = "next_award_exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Next_award_exp);
        oprot.WriteFieldEnd();
      }
      // Sent only when flagged. Because the wire type is I32, any integer value passes through
      // unchanged, not just 0 or 1.
      if (__isset.is_upgrade) {
        field.Name = "is_upgrade";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Is_upgrade);
        oprot.WriteFieldEnd();
      }
      // Read's loop depends on this Stop marker to know the struct has ended.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All seven values print whether or not they are flagged, so an unflagged value shows as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PickPeachResponse(");
      __sb.Append("RequiredLevel: ");
      __sb.Append(RequiredLevel);
      __sb.Append(",Surplus_num: ");
      __sb.Append(Surplus_num);
      __sb.Append(",Invite_num: ");
      __sb.Append(Invite_num);
      __sb.Append(",Invite_consume: ");
      __sb.Append(Invite_consume);
      __sb.Append(",Award_exp: ");
      __sb.Append(Award_exp);
      __sb.Append(",Next_award_exp: ");
      __sb.Append(Next_award_exp);
      __sb.Append(",Is_upgrade: ");
      __sb.Append(Is_upgrade);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
