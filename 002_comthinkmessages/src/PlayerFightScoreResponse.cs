/*
 * Carries an index, an icon string and a one-byte score as a Thrift struct. Read fills the object
 * from a protocol stream and Write emits it. Every property setter raises its flag in __isset, and
 * Write emits only fields whose flag is set, so a freshly built object serializes to an empty
 * struct until values are assigned. Read assigns through the same setters, so after reading, the
 * flags show which fields arrived with the expected wire type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerFightScoreResponse : Thrift.Protocol.TBase
  {
    private int _index;
    private string _icon;
    private byte _score;

    public int Index
    {
      get
      {
        return _index;
      }
      set
      {
        __isset.index = true;
        this._index = value;
      }
    }

    public string Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public byte Score
    {
      get
      {
        return _score;
      }
      set
      {
        __isset.score = true;
        this._score = value;
      }
    }


    /// <summary>
    /// Holds one presence flag per field. It is a struct, so all flags start false and a
    /// default-constructed message sends no fields. Clearing a flag directly drops that field from
    /// Write without changing the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool index;
      public bool icon;
      public bool score;
    }

    public PlayerFightScoreResponse() {
    }

    /// <summary>
    /// Loops over fields until the Stop marker. A field with an unknown ID or an unexpected wire
    /// type is skipped, and its property and flag stay as they were. Values already present before
    /// the call are not cleared.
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
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Icon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Score = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightScoreResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      // Needs both the flag and a non-null value: assigning Icon = null raises the flag, yet the
      // field is left out. For example, Index = 3, Icon = null and Score = 7 write fields 1 and 3,
      // then the stop marker.
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.score) {
        field.Name = "score";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Score);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerFightScoreResponse(");
      __sb.Append("Index: ");
      __sb.Append(Index);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Score: ");
      __sb.Append(Score);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
