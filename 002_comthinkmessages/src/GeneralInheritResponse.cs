/*
 * Groups three GeneralInheritAttributeResponse values (BeforeInherit, LatteInherit and
 * PerfectLatteInherit) with a General_id, as a Thrift struct whose IDs 1 to 3 are nested structs
 * and ID 4 is an I32. Read creates a fresh nested object for each struct field and lets that
 * object's Read consume its own fields up to its own stop marker before control returns here.
 * Write mirrors this by calling each nested Write between this struct's field header and field
 * end. Presence follows the __isset flags raised by the setters, and null nested objects are also
 * left out.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralInheritResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// All three hold the same message type and differ only in field ID: 1, 2 and 3 on the wire.
    /// </summary>
    private GeneralInheritAttributeResponse _beforeInherit;
    private GeneralInheritAttributeResponse _latteInherit;
    private GeneralInheritAttributeResponse _perfectLatteInherit;
    /// <summary>
    /// Wire field 4, read and written as I32; it needs only its flag to be written.
    /// </summary>
    private int _general_id;

    public GeneralInheritAttributeResponse BeforeInherit
    {
      get
      {
        return _beforeInherit;
      }
      set
      {
        __isset.beforeInherit = true;
        this._beforeInherit = value;
      }
    }

    public GeneralInheritAttributeResponse LatteInherit
    {
      get
      {
        return _latteInherit;
      }
      set
      {
        __isset.latteInherit = true;
        this._latteInherit = value;
      }
    }

    public GeneralInheritAttributeResponse PerfectLatteInherit
    {
      get
      {
        return _perfectLatteInherit;
      }
      set
      {
        __isset.perfectLatteInherit = true;
        this._perfectLatteInherit = value;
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


    /// <summary>
    /// One flag per field; a nested field needs both its flag and a non-null value to be written.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool beforeInherit;
      public bool latteInherit;
      public bool perfectLatteInherit;
      public bool general_id;
    }

    public GeneralInheritResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new object replaces any previous one, so if ID 1 appears twice only the last
              // copy survives. The earlier object is not reused or merged.
              BeforeInherit = new GeneralInheritAttributeResponse();
              // The nested Read stops at the nested struct's stop marker, leaving the stream at
              // this field's end for ReadFieldEnd below.
              BeforeInherit.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              LatteInherit = new GeneralInheritAttributeResponse();
              LatteInherit.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              PerfectLatteInherit = new GeneralInheritAttributeResponse();
              PerfectLatteInherit.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 is a plain I32; a struct arriving under ID 4 is skipped whole by
            // TProtocolUtil.Skip.
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralInheritResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: BeforeInherit = null sets the flag yet fails the null test, so field 1 is
      // omitted.
      if (BeforeInherit != null && __isset.beforeInherit) {
        field.Name = "beforeInherit";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The nested Write emits its own struct begin, fields and stop marker between this field's
        // header and end.
        BeforeInherit.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LatteInherit != null && __isset.latteInherit) {
        field.Name = "latteInherit";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        LatteInherit.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PerfectLatteInherit != null && __isset.perfectLatteInherit) {
        field.Name = "perfectLatteInherit";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        PerfectLatteInherit.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralInheritResponse(");
      __sb.Append("BeforeInherit: ");
      // Nested values print their own ToString in full; a null one prints as <null>.
      __sb.Append(BeforeInherit== null ? "<null>" : BeforeInherit.ToString());
      __sb.Append(",LatteInherit: ");
      __sb.Append(LatteInherit== null ? "<null>" : LatteInherit.ToString());
      __sb.Append(",PerfectLatteInherit: ");
      __sb.Append(PerfectLatteInherit== null ? "<null>" : PerfectLatteInherit.ToString());
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
