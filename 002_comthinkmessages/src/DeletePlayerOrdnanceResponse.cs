/*
 * Carries three 32-bit integers and one boolean as a Thrift struct, with a presence flag for each
 * value. Setters raise the flag, Read assigns incoming fields through the setters, and Write sends
 * only flagged fields in ID order 1 to 4. Write ends with a field stop, which is what ends Read's
 * loop.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DeletePlayerOrdnanceResponse : Thrift.Protocol.TBase
  {
    private int _containerType;
    private int _index;
    private int _instanceId;
    private bool _isPickup;

    public int ContainerType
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

    /// <summary>
    /// Presence is tracked apart from the value, so IsPickup = false is still written as field 4
    /// with false. Only a never-assigned or flag-cleared value is left out.
    /// </summary>
    public bool IsPickup
    {
      get
      {
        return _isPickup;
      }
      set
      {
        __isset.isPickup = true;
        this._isPickup = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so flags can be read or cleared in place. A reader can tell
    /// whether the sender supplied IsPickup at all by checking __isset.isPickup.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool containerType;
      public bool index;
      public bool instanceId;
      public bool isPickup;
    }

    public DeletePlayerOrdnanceResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              ContainerType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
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
            // Field 4 must arrive as Bool; anything else is skipped, leaving IsPickup and its flag
            // unchanged.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsPickup = iprot.ReadBool();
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
    /// Integer and boolean fields cannot be null, so each is guarded by its flag alone.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DeletePlayerOrdnanceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.containerType) {
        field.Name = "containerType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ContainerType);
        oprot.WriteFieldEnd();
      }
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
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
      // Uses the Bool wire type, matching the type check in Read for ID 4.
      if (__isset.isPickup) {
        field.Name = "isPickup";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPickup);
        oprot.WriteFieldEnd();
      }
      // Without the stop, Read would look for more field headers past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values regardless of flags. The boolean appears as True or False, and unset
    /// values appear as 0 or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DeletePlayerOrdnanceResponse(");
      __sb.Append("ContainerType: ");
      __sb.Append(ContainerType);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",IsPickup: ");
      __sb.Append(IsPickup);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
