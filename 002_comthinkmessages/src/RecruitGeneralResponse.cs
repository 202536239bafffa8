/*
 * Carries the outcome of a recruit action and converts it to and from a Thrift protocol. It holds
 * the general id, a recruit flag, a success flag and optionally a GeneralResponse. Setters mark
 * __isset, and Read assigns through them and has GeneralResponse read its own body from the same
 * protocol. Write emits fields 1 to 4 in id order. Field ids 1 and 2 and their types match
 * RecruitGeneralRequest, so those two values travel under the same ids in both messages.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RecruitGeneralResponse : Thrift.Protocol.TBase
  {
    private int _general_id;
    private bool _isRecruit;
    private bool _isSuccess;
    /// <summary>
    /// The only reference field. It is sent only when non-null and flagged, so a response can carry
    /// the id and flags without a general body.
    /// </summary>
    private GeneralResponse _general;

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

    public bool IsRecruit
    {
      get
      {
        return _isRecruit;
      }
      set
      {
        __isset.isRecruit = true;
        this._isRecruit = value;
      }
    }

    public bool IsSuccess
    {
      get
      {
        return _isSuccess;
      }
      set
      {
        __isset.isSuccess = true;
        this._isSuccess = value;
      }
    }

    public GeneralResponse General
    {
      get
      {
        return _general;
      }
      set
      {
        __isset.general = true;
        this._general = value;
      }
    }


    /// <summary>
    /// Flags start false and only the setters raise them. Read leaves the flags and values of
    /// fields that did not arrive untouched, so reusing one object across several reads keeps old
    /// values.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool isRecruit;
      public bool isSuccess;
      public bool general;
    }

    public RecruitGeneralResponse() {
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsRecruit = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsSuccess = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The object is created and its flag set before its body is read, so a field 4
              // holding an empty struct still yields a non-null General.
              General = new GeneralResponse();
              General.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecruitGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.isRecruit) {
        field.Name = "isRecruit";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsRecruit);
        oprot.WriteFieldEnd();
      }
      // IsSuccess is written whenever flagged, false included, so a receiver can tell an explicit
      // false from an absent field by checking __isset.isSuccess.
      if (__isset.isSuccess) {
        field.Name = "isSuccess";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSuccess);
        oprot.WriteFieldEnd();
      }
      if (General != null && __isset.general) {
        field.Name = "general";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        General.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecruitGeneralResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",IsRecruit: ");
      __sb.Append(IsRecruit);
      __sb.Append(",IsSuccess: ");
      __sb.Append(IsSuccess);
      __sb.Append(",General: ");
      // General prints through its own ToString or as <null>, while the value fields print their
      // defaults when absent.
      __sb.Append(General== null ? "<null>" : General.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
