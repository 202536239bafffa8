/*
 * Carries a ranking request with a byte-sized type and the target user's id and ranking, and
 * converts it to and from a Thrift protocol. All three fields are value types, so Write emits a
 * field exactly when its __isset flag is true, with no null check. Read assigns through the
 * setters, so every field it accepts is marked for the next Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RankingRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _target_user_id;
    private int _target_user_ranking;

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

    public int Target_user_id
    {
      get
      {
        return _target_user_id;
      }
      set
      {
        __isset.target_user_id = true;
        this._target_user_id = value;
      }
    }

    public int Target_user_ranking
    {
      get
      {
        return _target_user_ranking;
      }
      set
      {
        __isset.target_user_ranking = true;
        this._target_user_ranking = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool target_user_id;
      public bool target_user_ranking;
    }

    /// <summary>
    /// All flags start false, so writing a fresh request produces only the struct wrapper and the
    /// Stop marker.
    /// </summary>
    public RankingRequest() {
    }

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
            // Field 1 must arrive typed as Byte; an I32 under id 1 is skipped rather than narrowed
            // into the 0 to 255 range of the property.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Target_user_ranking = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RankingRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.target_user_id) {
        field.Name = "target_user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_id);
        oprot.WriteFieldEnd();
      }
      // The two target fields are independent: a request may carry the id without the ranking, and
      // the reader then sees only field 2.
      if (__isset.target_user_ranking) {
        field.Name = "target_user_ranking";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target_user_ranking);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RankingRequest(");
      __sb.Append("Type: ");
      // Append(byte) prints the decimal number, for example 3, not a character.
      __sb.Append(Type);
      __sb.Append(",Target_user_id: ");
      __sb.Append(Target_user_id);
      __sb.Append(",Target_user_ranking: ");
      __sb.Append(Target_user_ranking);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
