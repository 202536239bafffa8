/*
 * Carries a single boolean Flag and serializes it as a one-field Thrift struct; the setter marks
 * it in __isset, Write emits field 1 only when that mark is set, and Read takes field 1 when it
 * arrives as Bool and skips everything else.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossRefreshFoeResponse : Thrift.Protocol.TBase
  {
    private bool _flag;

    public bool Flag
    {
      get
      {
        return _flag;
      }
      set
      {
        // Without this flag an explicit false would look the same as no value, since both leave
        // _flag false.
        __isset.flag = true;
        this._flag = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool flag;
    }

    public NewCrossRefreshFoeResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Flag = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossRefreshFoeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // When the flag is clear the struct is written with only the Stop marker, and a reader then
      // sees Flag as false with its flag unset.
      if (__isset.flag) {
        field.Name = "flag";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Flag);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossRefreshFoeResponse(");
      __sb.Append("Flag: ");
      __sb.Append(Flag);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
