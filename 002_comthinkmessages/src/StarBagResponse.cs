/*
 * Carries three 32-bit integers and a nested StarDetailResponse, and moves them to and from a
 * Thrift protocol stream. Read and Write hand the nested value to StarDetailResponse's own Read
 * and Write, placed inside field 4 of this struct. Setters raise __isset flags, and Write emits
 * only flagged fields. Read assigns through the setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class StarBagResponse : Thrift.Protocol.TBase
  {
    private int _star_id;
    private int _general_id;
    private int _nums;
    /// <summary>
    /// Holds a reference to the nested object, not a copy, so changes made to that object after
    /// assignment show up in the next Write.
    /// </summary>
    private StarDetailResponse _starDetail;

    public int Star_id
    {
      get
      {
        return _star_id;
      }
      set
      {
        __isset.star_id = true;
        this._star_id = value;
      }
    }

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public int Nums
    {
      get
      {
        return _nums;
      }
      set
      {
        __isset.nums = true;
        this._nums = value;
      }
    }

    public StarDetailResponse StarDetail
    {
      get
      {
        return _starDetail;
      }
      set
      {
        __isset.starDetail = true;
        this._starDetail = value;
      }
    }


    /// <summary>
    /// Flags start false. StarDetail's flag alone is not enough for Write, which also requires the
    /// reference to be non-null.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool star_id;
      public bool general_id;
      public bool nums;
      public bool starDetail;
    }

    public StarBagResponse() {
    }

    /// <summary>
    /// Fields 1 to 3 must arrive as I32 and field 4 as Struct; anything else is skipped without
    /// changing the object.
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
              Star_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Nums = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new instance is created on every occurrence, replacing any existing StarDetail
              // rather than merging into it. Its Read consumes the nested struct up to the nested
              // Stop, and then this loop resumes with the outer fields.
              StarDetail = new StarDetailResponse();
              StarDetail.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StarBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.star_id) {
        field.Name = "star_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Star_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.nums) {
        field.Name = "nums";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nums);
        oprot.WriteFieldEnd();
      }
      // Field 4 wraps the nested struct: this header is written, then StarDetail writes its own
      // fields and Stop, and then the outer field ends.
      if (StarDetail != null && __isset.starDetail) {
        field.Name = "starDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        StarDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Example: with Star_id = 2 and Nums = 5 assigned and StarDetail left null, the output is
      // field 1, then field 3, then Stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("StarBagResponse(");
      __sb.Append("Star_id: ");
      __sb.Append(Star_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Nums: ");
      __sb.Append(Nums);
      __sb.Append(",StarDetail: ");
      // The guard is needed because calling ToString on a null reference would throw. A missing
      // detail prints as <null>, while unset integers print as 0.
      __sb.Append(StarDetail== null ? "<null>" : StarDetail.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
