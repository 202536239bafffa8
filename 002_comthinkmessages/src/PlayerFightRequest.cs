namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerFightRequest : Thrift.Protocol.TBase
  {
    private int _user_id;

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // Setting the id, even to 0, raises the flag that Write checks.
        __isset.user_id = true;
        this._user_id = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_id;
    }

    public PlayerFightRequest() {
    }

    /// <summary>
    /// Any field with another ID or type is skipped. If field 1 is absent, User_id keeps its prior
    /// value and flag.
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
              User_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // When the id is unset, the output holds only the stop marker.
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerFightRequest(");
      __sb.Append("User_id: ");
      // Prints the id even when it is unset, so it shows 0.
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
