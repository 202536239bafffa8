/*
 * Carries a general id and a recruit flag and converts them to and from a Thrift protocol. Setters
 * mark __isset and Read fills the object through them. Write emits field 1 then field 2 only where
 * marked, so each can be sent without the other.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RecruitGeneralRequest : Thrift.Protocol.TBase
  {
    private int _general_id;
    /// <summary>
    /// A received false is a real value with its flag set, distinct from never having been
    /// assigned, which Write omits; ToString shows both as False.
    /// </summary>
    private bool _isRecruit;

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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool isRecruit;
    }

    /// <summary>
    /// Nothing is initialised, so General_id reads as 0 and IsRecruit as false until assigned.
    /// </summary>
    public RecruitGeneralRequest() {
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
            // Field 2 must arrive as Bool; an I32 0 or 1 under id 2 is skipped, leaving IsRecruit
            // unset.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsRecruit = iprot.ReadBool();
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
    /// With both flags set, for example General_id 12 and IsRecruit true, the output is field 1 as
    /// I32 12, then field 2 as Bool true, then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecruitGeneralRequest");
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecruitGeneralRequest(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",IsRecruit: ");
      __sb.Append(IsRecruit);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
