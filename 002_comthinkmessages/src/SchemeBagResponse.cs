/*
 * Holds a bag entry of four int fields (IDs 1 to 4) and an optional nested SchemeDetailResponse
 * (ID 5), and serializes it over a Thrift protocol. Setters flag presence, and Write emits the
 * flagged fields in ID order; the nested struct is written only when it is also non-null. Read
 * dispatches on field ID and wire type until the stop marker. The nested detail is handled by
 * SchemeDetailResponse.Read and Write, which frame their own fields inside field 5.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class SchemeBagResponse : Thrift.Protocol.TBase
  {
    private int _instance_id;
    private int _user_id;
    private int _scheme_id;
    private int _nums;
    private SchemeDetailResponse _schemeDetail;

    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      set
      {
        // Every assignment flags the field; an int cannot be null, so the flag alone decides
        // whether Write emits it.
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int Scheme_id
    {
      get
      {
        return _scheme_id;
      }
      set
      {
        __isset.scheme_id = true;
        this._scheme_id = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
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
    
    /// <summary>
    /// 
    /// <seealso cref="SchemeDetailResponse"/>
    /// </summary>
    public SchemeDetailResponse SchemeDetail
    {
      get
      {
        return _schemeDetail;
      }
      set
      {
        // Assigning null flags the field, but Write still leaves it off because of its null check.
        __isset.schemeDetail = true;
        this._schemeDetail = value;
      }
    }
    
    
    /// <summary>
    /// Public presence flags, all false on construction; clearing one suppresses that field on the
    /// next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool instance_id;
      public bool user_id;
      public bool scheme_id;
      public bool nums;
      public bool schemeDetail;
    }
    
    public SchemeBagResponse() {
    }
    
    /// <summary>
    /// Absent fields keep their earlier values and flags, so reading into a used instance mixes old
    /// and new data.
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
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Scheme_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Nums = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Only a Struct-typed field 5 builds a detail; a fresh SchemeDetailResponse replaces
            // any previous one before its own Read fills it.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              SchemeDetail = new SchemeDetailResponse();
              SchemeDetail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so extra fields from a sender do not stop the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    /// <summary>
    /// Example: Instance_id = 7 with SchemeDetail assigned null writes field 1 (I32, 7) and then
    /// the stop; the detail block is skipped, and the reader sees SchemeDetail null with its flag
    /// false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SchemeBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.scheme_id) {
        field.Name = "scheme_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Scheme_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.nums) {
        field.Name = "nums";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nums);
        oprot.WriteFieldEnd();
      }
      if (SchemeDetail != null && __isset.schemeDetail) {
        field.Name = "schemeDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        // The nested Write emits its own struct begin, fields and stop, so it has to sit between
        // this field's begin and end.
        SchemeDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SchemeBagResponse(");
      __sb.Append("Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Scheme_id: ");
      __sb.Append(Scheme_id);
      __sb.Append(",Nums: ");
      __sb.Append(Nums);
      __sb.Append(",SchemeDetail: ");
      // Only the nested struct gets an explicit null check here; int fields print 0 when unset.
      __sb.Append(SchemeDetail== null ? "<null>" : SchemeDetail.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
