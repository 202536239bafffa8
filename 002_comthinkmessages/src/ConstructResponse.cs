/*
 * Carries five fields to and from a Thrift protocol under field IDs 1 to 5: byte ConstructType,
 * int Level, string Desc, 64-bit NeedMoney and int CdTime. Setters raise __isset flags, and Write
 * emits only flagged fields, with Desc also needing a non-null value. Read sends each recognised
 * field through its setter, so presence is restored. Unknown IDs and mismatched wire types are
 * skipped until the Stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ConstructResponse : Thrift.Protocol.TBase
  {
    private byte _constructType;
    private int _level;
    private string _desc;
    private long _needMoney;
    private int _cdTime;

    public byte ConstructType
    {
      get
      {
        return _constructType;
      }
      set
      {
        __isset.constructType = true;
        this._constructType = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public string Desc
    {
      get
      {
        return _desc;
      }
      set
      {
        __isset.desc = true;
        this._desc = value;
      }
    }

    /// <summary>
    /// NeedMoney is 64-bit both on the wire and in memory, unlike the 32-bit Level and CdTime.
    /// </summary>
    public long NeedMoney
    {
      get
      {
        return _needMoney;
      }
      set
      {
        __isset.needMoney = true;
        this._needMoney = value;
      }
    }

    public int CdTime
    {
      get
      {
        return _cdTime;
      }
      set
      {
        __isset.cdTime = true;
        this._cdTime = value;
      }
    }


    /// <summary>
    /// Setters raise these presence flags and nothing here lowers them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool constructType;
      public bool level;
      public bool desc;
      public bool needMoney;
      public bool cdTime;
    }

    public ConstructResponse() {
    }

    /// <summary>
    /// Read keeps earlier values for fields the stream lacks, and a repeated ID overwrites the
    /// earlier value.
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
              ConstructType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Desc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 must arrive as I64; a value sent as I32 is skipped rather than widened,
            // leaving NeedMoney as it was.
            if (field.Type == Thrift.Protocol.TType.I64) {
              NeedMoney = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CdTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skipping by wire type keeps the reader lined up on the next field header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConstructResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and each block overwrites Name, Type and ID before writing its
      // header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.constructType) {
        field.Name = "constructType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ConstructType);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      // Desc needs both a raised flag and a non-null value, so assigning null keeps it out of the
      // stream even though the flag is up.
      if (Desc != null && __isset.desc) {
        field.Name = "desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      // This width must match the I64 that Read expects; if it were written as I32, Read would
      // skip it.
      if (__isset.needMoney) {
        field.Name = "needMoney";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(NeedMoney);
        oprot.WriteFieldEnd();
      }
      if (__isset.cdTime) {
        field.Name = "cdTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CdTime);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is always written so the reader's field loop has an end, even for an empty
      // instance.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all fields whatever their flags, so unset numbers read as 0 and a null Desc appends
    /// nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ConstructResponse(");
      __sb.Append("ConstructType: ");
      __sb.Append(ConstructType);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Desc: ");
      __sb.Append(Desc);
      __sb.Append(",NeedMoney: ");
      __sb.Append(NeedMoney);
      __sb.Append(",CdTime: ");
      __sb.Append(CdTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
