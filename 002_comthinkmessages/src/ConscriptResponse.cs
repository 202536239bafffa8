/*
 * Writes one string, Need_food_str, under field ID 1 of a Thrift struct and reads it back. The
 * setter raises __isset.need_food_str, and Write sends the string only when that flag is up and
 * the value is non-null. Read skips any other field or wire type until the Stop marker.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ConscriptResponse : Thrift.Protocol.TBase
  {
    private string _need_food_str;

    public string Need_food_str
    {
      get
      {
        return _need_food_str;
      }
      set
      {
        __isset.need_food_str = true;
        this._need_food_str = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool need_food_str;
    }

    public ConscriptResponse() {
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
            // Only the String wire type is accepted; anything else under ID 1 is skipped and the
            // property keeps its previous value.
            if (field.Type == Thrift.Protocol.TType.String) {
              Need_food_str = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ConscriptResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Assigning null still raises the flag, which is why the null check is also needed; such an
      // instance writes an empty struct.
      if (Need_food_str != null && __isset.need_food_str) {
        field.Name = "need_food_str";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Need_food_str);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null Need_food_str appends nothing, so the result reads ConscriptResponse(Need_food_str:
    /// ).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ConscriptResponse(");
      __sb.Append("Need_food_str: ");
      __sb.Append(Need_food_str);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
