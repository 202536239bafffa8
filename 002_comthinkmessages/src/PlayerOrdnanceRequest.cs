/*
 * Carries up to eight optional values, mostly byte and int plus one bool, over a Thrift protocol.
 * Each setter raises its __isset flag. Read consumes fields until the Stop marker and assigns
 * through the setters, so every received field is flagged. Write sends only flagged fields in
 * ascending ID order and ends with Stop. Because every field is a value type, presence rests
 * wholly on the flags: a 0 or false that was set is sent, and one never set is not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerOrdnanceRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The byte fields travel as Thrift Byte and the int fields as I32. Changing a C# type here
    /// means changing the wire type in both Read and Write, or the reader skips the field as a type
    /// mismatch.
    /// </summary>
    private byte _type;
    private byte _ordnanceBusinessman;
    private int _instanceId;
    private byte _index;
    private int _ordnanceId;
    /// <summary>
    /// On the wire, false can be sent explicitly when the flag is set, or be absent when it was
    /// never set. A reader that checks only the value sees false in both cases.
    /// </summary>
    private bool _automaticSynthesis;
    private byte _containerType;
    private int _generalId;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Any assignment raises the flag, even one that leaves the value unchanged, so Type = 0
        // still marks field 1 for sending.
        __isset.type = true;
        this._type = value;
      }
    }

    public byte OrdnanceBusinessman
    {
      get
      {
        return _ordnanceBusinessman;
      }
      set
      {
        __isset.ordnanceBusinessman = true;
        this._ordnanceBusinessman = value;
      }
    }

    public int InstanceId
    {
      get
      {
        return _instanceId;
      }
      set
      {
        __isset.instanceId = true;
        this._instanceId = value;
      }
    }

    public byte Index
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

    public int OrdnanceId
    {
      get
      {
        return _ordnanceId;
      }
      set
      {
        __isset.ordnanceId = true;
        this._ordnanceId = value;
      }
    }

    public bool AutomaticSynthesis
    {
      get
      {
        return _automaticSynthesis;
      }
      set
      {
        __isset.automaticSynthesis = true;
        this._automaticSynthesis = value;
      }
    }

    public byte ContainerType
    {
      get
      {
        return _containerType;
      }
      set
      {
        __isset.containerType = true;
        this._containerType = value;
      }
    }

    public int GeneralId
    {
      get
      {
        return _generalId;
      }
      set
      {
        __isset.generalId = true;
        this._generalId = value;
      }
    }


    /// <summary>
    /// All flags start false. Clearing a flag by hand drops that field from the next Write but
    /// leaves its stored value in place.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool ordnanceBusinessman;
      public bool instanceId;
      public bool index;
      public bool ordnanceId;
      public bool automaticSynthesis;
      public bool containerType;
      public bool generalId;
    }

    public PlayerOrdnanceRequest() {
    }

    /// <summary>
    /// Earlier values are not reset first, so on a reused instance any field missing from the new
    /// message keeps its old value and flag.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              OrdnanceBusinessman = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Index = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OrdnanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Field 6 must arrive as a Thrift Bool. Any other wire type is skipped and
            // AutomaticSynthesis stays as it was.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              AutomaticSynthesis = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ContainerType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their wire type, so the rest of the struct still parses.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Field IDs 1 to 8 must stay in step with the cases in Read. Swapping two IDs that share a
    /// wire type, such as fields 1 and 2 (both Byte), would move values into the wrong properties
    /// with no error.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerOrdnanceRequest");
      oprot.WriteStructBegin(struc);
      // The same TField is reused, so each block overwrites Name, Type and ID before calling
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
      if (__isset.ordnanceBusinessman) {
        field.Name = "ordnanceBusinessman";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(OrdnanceBusinessman);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.ordnanceId) {
        field.Name = "ordnanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OrdnanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.automaticSynthesis) {
        field.Name = "automaticSynthesis";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(AutomaticSynthesis);
        oprot.WriteFieldEnd();
      }
      if (__isset.containerType) {
        field.Name = "containerType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ContainerType);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all eight values regardless of their flags, so unset fields show as 0 or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerOrdnanceRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",OrdnanceBusinessman: ");
      __sb.Append(OrdnanceBusinessman);
      __sb.Append(",InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",OrdnanceId: ");
      __sb.Append(OrdnanceId);
      __sb.Append(",AutomaticSynthesis: ");
      __sb.Append(AutomaticSynthesis);
      __sb.Append(",ContainerType: ");
      __sb.Append(ContainerType);
      __sb.Append(",GeneralId: ");
      __sb.Append(GeneralId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
