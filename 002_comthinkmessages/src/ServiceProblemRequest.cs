/*
 * Carries a request made of two one-byte codes and a text description, and moves it to and from a
 * Thrift protocol stream. Every property setter raises the matching __isset flag. Write sends only
 * flagged fields. Read assigns through the same setters, so a decoded object flags exactly the
 * fields that arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServiceProblemRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Assign these only through the properties: writing a backing field directly leaves its flag
    /// false, and Write then drops the value.
    /// </summary>
    private byte _type;
    private byte _proplemType;
    private string _problem_desc;

    public byte Type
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

    public byte ProplemType
    {
      get
      {
        return _proplemType;
      }
      set
      {
        __isset.proplemType = true;
        this._proplemType = value;
      }
    }

    public string Problem_desc
    {
      get
      {
        return _problem_desc;
      }
      set
      {
        __isset.problem_desc = true;
        this._problem_desc = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool proplemType;
      public bool problem_desc;
    }

    public ServiceProblemRequest() {
    }

    /// <summary>
    /// Loops until the Stop marker, matching on numeric field ID and wire type; an unknown ID or an
    /// unexpected type is skipped rather than failing. Fields absent from the stream keep their
    /// previous value and flag.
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
              ProplemType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Problem_desc = iprot.ReadString();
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
    /// Emits fields in ID order through one reused TField whose Name, Type and ID are reset before
    /// each WriteFieldBegin. Example: with only Type = 3 assigned, the stream holds field 1 as a
    /// byte, then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServiceProblemRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.proplemType) {
        field.Name = "proplemType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ProplemType);
        oprot.WriteFieldEnd();
      }
      // A string needs both the flag and a non-null value, so a null assigned through the setter
      // is left out.
      if (Problem_desc != null && __isset.problem_desc) {
        field.Name = "problem_desc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Problem_desc);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of the flags, so an unset byte shows as 0 and a null
    /// description as nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServiceProblemRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",ProplemType: ");
      __sb.Append(ProplemType);
      __sb.Append(",Problem_desc: ");
      __sb.Append(Problem_desc);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
