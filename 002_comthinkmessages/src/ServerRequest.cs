/*
 * Holds a request made of byte, int and string values and converts it to and from Thrift fields 1
 * to 6. Each setter records the assignment in __isset. Write sends only recorded fields, in ID
 * order, and skips a recorded string that is null. Read assigns decoded values back through the
 * setters, so a round trip keeps which fields were present, and fields never assigned go out as
 * absent rather than as zero.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServerRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Byte values travel as Thrift Byte fields (IDs 1, 4 and 5) and show in ToString as decimal
    /// numbers.
    /// </summary>
    private byte _type;
    private int _server_id;
    private string _nickName;
    private byte _sax;
    private byte _headIcon;
    private int _user_id;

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

    public int Server_id
    {
      get
      {
        return _server_id;
      }
      set
      {
        __isset.server_id = true;
        this._server_id = value;
      }
    }

    public string NickName
    {
      get
      {
        return _nickName;
      }
      set
      {
        __isset.nickName = true;
        this._nickName = value;
      }
    }

    public byte Sax
    {
      get
      {
        return _sax;
      }
      set
      {
        __isset.sax = true;
        this._sax = value;
      }
    }

    public byte HeadIcon
    {
      get
      {
        return _headIcon;
      }
      set
      {
        __isset.headIcon = true;
        this._headIcon = value;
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
    /// All flags start false, so a newly constructed request writes nothing but the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool server_id;
      public bool nickName;
      public bool sax;
      public bool headIcon;
      public bool user_id;
    }

    public ServerRequest() {
    }

    /// <summary>
    /// Read overwrites only fields that arrive with the expected wire type. Anything else keeps its
    /// prior value and flag, and a mismatched or unknown field is skipped instead of raising an
    /// error.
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
            // Field 1 must be a Byte on the wire; an I32 sent under ID 1 is skipped and Type stays
            // unchanged.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Server_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // An empty string decodes as non-null, so Write sends it again.
            if (field.Type == Thrift.Protocol.TType.String) {
              NickName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Sax = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              HeadIcon = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Worked example: after Server_id = 5 and NickName = null, Write emits only field 2 with
      // value 5. The nickName flag is true, but the null check skips field 3, and the unassigned
      // fields are never sent.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.server_id) {
        field.Name = "server_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Server_id);
        oprot.WriteFieldEnd();
      }
      // The null check is needed because the setter marks nickName as set even when null is
      // assigned.
      if (NickName != null && __isset.nickName) {
        field.Name = "nickName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NickName);
        oprot.WriteFieldEnd();
      }
      if (__isset.sax) {
        field.Name = "sax";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Sax);
        oprot.WriteFieldEnd();
      }
      if (__isset.headIcon) {
        field.Name = "headIcon";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(HeadIcon);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // Closes the field list so the receiving Read loop stops.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Every property is printed whether set or not, so unset numbers show as 0 and an unset
      // NickName appends nothing.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServerRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Server_id: ");
      __sb.Append(Server_id);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Sax: ");
      __sb.Append(Sax);
      __sb.Append(",HeadIcon: ");
      __sb.Append(HeadIcon);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
