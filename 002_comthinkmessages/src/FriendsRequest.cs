/*
 * Carries ChatMsg, ReqType, UserName and User_id across a Thrift protocol as one struct under IDs
 * 1 to 4. ChatMsg and UserName travel as Strings, ReqType as one byte and User_id as a 32-bit int.
 * Setters flag each value in __isset, Read fills values through the setters, and Write sends only
 * flagged fields, skipping the two strings when they are null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FriendsRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// May be null; a null message is never written even when flagged.
    /// </summary>
    private string _chatMsg;
    private byte _reqType;
    private string _userName;
    private int _user_id;

    public string ChatMsg
    {
      get
      {
        return _chatMsg;
      }
      set
      {
        __isset.chatMsg = true;
        this._chatMsg = value;
      }
    }

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        // Assigning 0 flags the field, so Write sends an explicit 0.
        __isset.reqType = true;
        this._reqType = value;
      }
    }

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        __isset.userName = true;
        this._userName = value;
      }
    }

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
    /// Write reads these flags; clearing one drops that field from the next Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool chatMsg;
      public bool reqType;
      public bool userName;
      public bool user_id;
    }

    public FriendsRequest() {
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
        // Routing is by ID only; a field whose wire type differs from the one expected is skipped,
        // e.g. ID 4 sent as a String leaves User_id unflagged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              ChatMsg = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole so later fields still parse.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendsRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Setting ChatMsg to null still raises the flag, so the null test is what keeps field 1 out
      // of the output.
      if (ChatMsg != null && __isset.chatMsg) {
        field.Name = "chatMsg";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChatMsg);
        oprot.WriteFieldEnd();
      }
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      // Same rule for UserName: it must be flagged and non-null, or field 3 is omitted.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Stop closes the field list after at most four fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values regardless of flags; a null ChatMsg or UserName shows as nothing
    /// after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendsRequest(");
      __sb.Append("ChatMsg: ");
      __sb.Append(ChatMsg);
      __sb.Append(",ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",UserName: ");
      __sb.Append(UserName);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
