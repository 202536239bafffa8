/*
 * Carries one resource entry as a Thrift struct of six optional fields, each paired with a flag in
 * __isset. Every property setter raises its flag, and Read assigns through those setters, so a
 * decoded instance records exactly which fields arrived. Write walks the same flags in field-ID
 * order and emits only flagged fields. It ends with a stop marker that ends the Read loop on the
 * receiving side. ToString ignores the flags and prints every current value.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TreasuryResourceResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing values stay at their defaults, 0 or null, until a setter or Read assigns them; a
    /// default value alone never causes a field to be written.
    /// </summary>
    private byte _resource_type;
    private int _resource_num;
    private int _is_receive;
    private int _id1;
    private int _id2;
    private string _id3;

    public byte Resource_type
    {
      get
      {
        return _resource_type;
      }
      set
      {
        // The flag is raised for any assigned value, including 0, so assigning Resource_type = 0
        // still makes Write emit field 1 with value 0.
        __isset.resource_type = true;
        this._resource_type = value;
      }
    }

    public int Resource_num
    {
      get
      {
        return _resource_num;
      }
      set
      {
        __isset.resource_num = true;
        this._resource_num = value;
      }
    }

    public int Is_receive
    {
      get
      {
        return _is_receive;
      }
      set
      {
        __isset.is_receive = true;
        this._is_receive = value;
      }
    }

    public int Id1
    {
      get
      {
        return _id1;
      }
      set
      {
        __isset.id1 = true;
        this._id1 = value;
      }
    }

    public int Id2
    {
      get
      {
        return _id2;
      }
      set
      {
        __isset.id2 = true;
        this._id2 = value;
      }
    }

    public string Id3
    {
      get
      {
        return _id3;
      }
      set
      {
        __isset.id3 = true;
        this._id3 = value;
      }
    }


    /// <summary>
    /// A public field, so callers can clear a flag directly, for example __isset.id1 = false, to
    /// stop Write from emitting that field while the stored value stays unchanged.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool resource_type;
      public bool resource_num;
      public bool is_receive;
      public bool id1;
      public bool id2;
      public bool id3;
    }

    public TreasuryResourceResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Runs until a field header of type Stop arrives.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by numeric field ID, so wire order does not matter; if the same ID occurs
        // twice, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            // A matching ID with the wrong wire type is skipped rather than read, so the property
            // and its flag keep their previous state.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Resource_type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Resource_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Is_receive = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id1 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id2 = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Id3 = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed with Skip, so a sender with extra fields can still be
          // decoded.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TreasuryResourceResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, so each block must set Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.resource_type) {
        field.Name = "resource_type";
        field.Type = Thrift.Protocol.TType.Byte;
        // These IDs and types must match the case labels and type checks in Read, or the reader
        // will skip the field.
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Resource_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.resource_num) {
        field.Name = "resource_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Resource_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.is_receive) {
        field.Name = "is_receive";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Is_receive);
        oprot.WriteFieldEnd();
      }
      if (__isset.id1) {
        field.Name = "id1";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id1);
        oprot.WriteFieldEnd();
      }
      if (__isset.id2) {
        field.Name = "id2";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id2);
        oprot.WriteFieldEnd();
      }
      // A null Id3 is omitted even when its flag is set, whereas the value-typed fields above need
      // only their flag.
      if (Id3 != null && __isset.id3) {
        field.Name = "id3";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id3);
        oprot.WriteFieldEnd();
      }
      // The stop marker must follow the last field, since it is what ends the Read loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unset fields print as their defaults, and a null Id3 appends nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TreasuryResourceResponse(");
      __sb.Append("Resource_type: ");
      __sb.Append(Resource_type);
      __sb.Append(",Resource_num: ");
      __sb.Append(Resource_num);
      __sb.Append(",Is_receive: ");
      __sb.Append(Is_receive);
      __sb.Append(",Id1: ");
      __sb.Append(Id1);
      __sb.Append(",Id2: ");
      __sb.Append(Id2);
      __sb.Append(",Id3: ");
      __sb.Append(Id3);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
