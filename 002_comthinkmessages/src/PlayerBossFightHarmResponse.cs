/*
 * Carries three 32-bit integers under field IDs 1 to 3 and reads or writes them through a Thrift
 * TProtocol. Each setter flags its field in __isset. Write sends the flagged fields in ID order
 * and then a stop marker. Read sets values through the same properties, leaving the flags as a
 * record of which fields arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerBossFightHarmResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// All three are plain ints, so each carries -2147483648 to 2147483647 and defaults to 0 when
    /// never set or received.
    /// </summary>
    private int _user_id;
    private int _harm;
    private int _hp;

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

    public int Harm
    {
      get
      {
        return _harm;
      }
      set
      {
        __isset.harm = true;
        this._harm = value;
      }
    }

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        __isset.hp = true;
        this._hp = value;
      }
    }


    /// <summary>
    /// Write consults only these flags, so setting a flag to false directly suppresses a field
    /// without resetting its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
      public bool harm;
      public bool hp;
    }

    public PlayerBossFightHarmResponse() {
    }

    /// <summary>
    /// The field ID picks the target and the wire type must be I32. A mismatch or an unknown ID is
    /// skipped whole, so a peer's extra fields do not break parsing.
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
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Harm = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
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
    /// Example: with User_id = 10 and Hp = 0 both set, fields 1 and 3 are written, Hp's zero
    /// included, while Harm is left out.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerBossFightHarmResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.harm) {
        field.Name = "harm";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Harm);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unflagged values print as 0, the same as explicit zeros.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerBossFightHarmResponse(");
      __sb.Append("User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Harm: ");
      __sb.Append(Harm);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
