/*
 * Pairs an integer WheelNum with a Fight_msg string and moves them through a Thrift protocol;
 * NewCrossScoreRankResponse uses it as the element of its log list. Setters flag fields in
 * __isset, Write sends flagged fields only, and Read fills them by field ID while skipping unknown
 * or mistyped fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class NewCrossPlayerFightLogResponse : Thrift.Protocol.TBase
  {
    private int _wheelNum;
    private string _fight_msg;

    public int WheelNum
    {
      get
      {
        return _wheelNum;
      }
      set
      {
        __isset.wheelNum = true;
        this._wheelNum = value;
      }
    }

    public string Fight_msg
    {
      get
      {
        return _fight_msg;
      }
      set
      {
        // A null string still raises the flag, but the null check in Write keeps it off the wire.
        __isset.fight_msg = true;
        this._fight_msg = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool wheelNum;
      public bool fight_msg;
    }

    public NewCrossPlayerFightLogResponse() {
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
              WheelNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A field 2 of any other wire type is skipped and Fight_msg keeps its prior value,
            // null on a new instance.
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_msg = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossPlayerFightLogResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.wheelNum) {
        field.Name = "wheelNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WheelNum);
        oprot.WriteFieldEnd();
      }
      // An empty string passes this check and is written as a zero-length string; only null is
      // omitted.
      if (Fight_msg != null && __isset.fight_msg) {
        field.Name = "fight_msg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_msg);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NewCrossPlayerFightLogResponse(");
      __sb.Append("WheelNum: ");
      __sb.Append(WheelNum);
      __sb.Append(",Fight_msg: ");
      // A null Fight_msg appends nothing, leaving the label followed directly by the closing
      // parenthesis.
      __sb.Append(Fight_msg);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
