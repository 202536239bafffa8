/*
 * Carries two integers, Instance_id and Type, as Thrift fields 1 and 2. Setting either property
 * raises its __isset flag. Write emits only flagged fields, so a default 0 is left out unless it
 * was assigned. Read stores recognised I32 fields through the properties and skips everything else
 * until the Stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GVE_DissolutionResponse : Thrift.Protocol.TBase
  {
    private int _instance_id;
    private int _type;

    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      set
      {
        // The flag records that a value was supplied, even 0. Write uses it in place of any null
        // or zero check.
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }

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


    /// <summary>
    /// A public struct field, so flags can be set or cleared in place. Read never resets them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool instance_id;
      public bool type;
    }

    public GVE_DissolutionResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Reading ends only at the Stop marker, not after two fields. Extra fields simply run
        // through the default branch.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other ID, or an ID with an unexpected type, is consumed and dropped so later
          // fields stay readable.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GVE_DissolutionResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields go out in ascending ID order. Unset ones are omitted entirely, not written as 0.
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Written even when no field was flagged, producing an empty struct that Read accepts.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GVE_DissolutionResponse(");
      __sb.Append("Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
