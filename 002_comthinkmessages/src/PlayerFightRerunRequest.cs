namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerFightRerunRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// 0 is a legal value for both fields, so presence is tracked only through __isset.
    /// </summary>
    private int _id;
    private byte _rerun_type;

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public byte Rerun_type
    {
      get
      {
        return _rerun_type;
      }
      set
      {
        // The flag is raised on every assignment, so Rerun_type = 0 is still written.
        __isset.rerun_type = true;
        this._rerun_type = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool id;
      public bool rerun_type;
    }

    public PlayerFightRerunRequest() {
    }

    /// <summary>
    /// Loops until Stop. Unknown IDs and mismatched types are skipped, and fields that are not
    /// present keep their earlier values.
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
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Rerun_type must arrive as Byte. An I32 under ID 2 is skipped rather than narrowed.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Rerun_type = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightRerunRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: with Id = 5 and no Rerun_type, the output is field 1 as I32 5 and then the stop
      // marker.
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.rerun_type) {
        field.Name = "rerun_type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Rerun_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values print whatever their flags are.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerFightRerunRequest(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Rerun_type: ");
      __sb.Append(Rerun_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
