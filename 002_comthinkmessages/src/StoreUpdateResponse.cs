/*
 * Carries two int values, a type and an instance ID, across a Thrift protocol. Setters raise the
 * __isset flags that Write checks, so only assigned fields are sent, in ID order, followed by
 * Stop. Read reads fields until Stop and accepts each only with wire type I32.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class StoreUpdateResponse : Thrift.Protocol.TBase
  {
    private int _type;
    private int _instanceID;

    public int Type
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

    public int InstanceID
    {
      get
      {
        return _instanceID;
      }
      set
      {
        __isset.instanceID = true;
        this._instanceID = value;
      }
    }


    /// <summary>
    /// Flags in this class only ever go from false to true.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool instanceID;
    }

    public StoreUpdateResponse() {
    }

    /// <summary>
    /// Unknown IDs and mistyped fields are skipped whole, so the next field header is read at the
    /// right place. Properties missing from the input keep their prior values.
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
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              InstanceID = iprot.ReadI32();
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
    /// Example: a fresh object with only InstanceID = 40 writes field 2 (I32 40) and Stop. A reader
    /// of that output sees Type as 0 with its flag false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StoreUpdateResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceID) {
        field.Name = "instanceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values are printed without looking at the flags, so 0 may mean either set to 0 or never
    /// set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("StoreUpdateResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",InstanceID: ");
      __sb.Append(InstanceID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
