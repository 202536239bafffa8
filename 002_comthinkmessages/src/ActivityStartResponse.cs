/*
 * Wraps a single integer activity id as a Thrift struct with field ID 1 of type I32. Setting
 * ActivityId raises __isset.activityId, and Write sends the field only when that flag is set, so a
 * fresh instance writes an empty struct holding just the Stop marker. Read decodes through the
 * same setter, so a received id is flagged and will be written back out.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ActivityStartResponse : Thrift.Protocol.TBase
  {
    private int _activityId;

    public int ActivityId
    {
      get
      {
        return _activityId;
      }
      set
      {
        __isset.activityId = true;
        this._activityId = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool activityId;
    }

    public ActivityStartResponse() {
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
            // A field 1 of any other type, say I64, is skipped. On a new instance ActivityId then
            // stays 0 and unflagged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              ActivityId = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActivityStartResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.activityId) {
        field.Name = "activityId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ActivityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows ActivityId even when it is unset, in which case it prints as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ActivityStartResponse(");
      __sb.Append("ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
