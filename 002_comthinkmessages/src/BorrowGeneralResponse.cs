/*
 * Carries four values as a Thrift struct: three integers and one string. Assigning a property
 * raises its flag in __isset. Write sends only the flagged fields in ID order and then a stop
 * marker. Read loops over incoming field headers until the stop marker, assigning matching fields
 * through the setters and skipping unknown or mistyped ones. The IDs and wire types must stay the
 * same in Read and Write, since they alone map stream values to properties.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BorrowGeneralResponse : Thrift.Protocol.TBase
  {
    private int _general_icon;
    private string _general_speak;
    /// <summary>
    /// The name is used as it stands, and it must match the "opration_id" label written in Write.
    /// </summary>
    private int _opration_id;
    private int _general_id;

    public int General_icon
    {
      get
      {
        return _general_icon;
      }
      set
      {
        __isset.general_icon = true;
        this._general_icon = value;
      }
    }

    public string General_speak
    {
      get
      {
        return _general_speak;
      }
      set
      {
        __isset.general_speak = true;
        this._general_speak = value;
      }
    }

    public int Opration_id
    {
      get
      {
        return _opration_id;
      }
      set
      {
        __isset.opration_id = true;
        this._opration_id = value;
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
    /// Each flag decides whether Write emits its field. The flags are false until a setter or Read
    /// assigns the value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_icon;
      public bool general_speak;
      public bool opration_id;
      public bool general_id;
    }

    public BorrowGeneralResponse() {
    }

    /// <summary>
    /// No reset happens before reading. A field missing from the input keeps its earlier value and
    /// flag on a reused instance.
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
              General_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 is accepted only as a String. Any other wire type under this ID is skipped,
            // and General_speak stays as it was.
            if (field.Type == Thrift.Protocol.TType.String) {
              General_speak = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their declared type, so parsing resumes cleanly at the next
          // field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Reuses one TField, resetting its Name, Type and ID before each field is begun.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BorrowGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_icon) {
        field.Name = "general_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_icon);
        oprot.WriteFieldEnd();
      }
      // The string needs a set flag and a non-null value. Setting General_speak to null raises the
      // flag, but nothing is written.
      if (General_speak != null && __isset.general_speak) {
        field.Name = "general_speak";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(General_speak);
        oprot.WriteFieldEnd();
      }
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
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
      // The stop marker ends the reader's loop for this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whether or not they are flagged. A null General_speak appends nothing
    /// after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BorrowGeneralResponse(");
      __sb.Append("General_icon: ");
      __sb.Append(General_icon);
      __sb.Append(",General_speak: ");
      __sb.Append(General_speak);
      __sb.Append(",Opration_id: ");
      __sb.Append(Opration_id);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
