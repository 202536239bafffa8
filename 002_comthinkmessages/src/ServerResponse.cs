/*
 * Holds an int ID, a name, a numeric state, a host string, an int port and two booleans, and
 * serializes them as Thrift fields 1 to 7. Setters mark __isset flags. Write emits flagged fields
 * in ID order, and the string fields also need a non-null value. Read restores values through the
 * setters until it meets the stop marker. ServerListResponse calls Read and Write on instances of
 * this type once per list element, so this encoding sits nested inside that message.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServerResponse : Thrift.Protocol.TBase
  {
    private int _server_id;
    private string _server_name;
    /// <summary>
    /// State is a plain int with no range check in either direction, so any 32-bit value
    /// round-trips unchanged.
    /// </summary>
    private int _state;
    private string _remote_host;
    /// <summary>
    /// Remote_port is an int, so values outside 0 to 65535 are accepted and sent as they are.
    /// </summary>
    private int _remote_port;
    /// <summary>
    /// For the booleans, false is a real value: an assigned false is written as field 6 or 7. An
    /// unassigned boolean is omitted even though it also reads as false.
    /// </summary>
    private bool _isNewServer;
    private bool _isHasRole;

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

    public string Server_name
    {
      get
      {
        return _server_name;
      }
      set
      {
        __isset.server_name = true;
        this._server_name = value;
      }
    }

    public int State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public string Remote_host
    {
      get
      {
        return _remote_host;
      }
      set
      {
        __isset.remote_host = true;
        this._remote_host = value;
      }
    }

    public int Remote_port
    {
      get
      {
        return _remote_port;
      }
      set
      {
        __isset.remote_port = true;
        this._remote_port = value;
      }
    }

    public bool IsNewServer
    {
      get
      {
        return _isNewServer;
      }
      set
      {
        __isset.isNewServer = true;
        this._isNewServer = value;
      }
    }

    public bool IsHasRole
    {
      get
      {
        return _isHasRole;
      }
      set
      {
        __isset.isHasRole = true;
        this._isHasRole = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool server_id;
      public bool server_name;
      public bool state;
      public bool remote_host;
      public bool remote_port;
      public bool isNewServer;
      public bool isHasRole;
    }

    public ServerResponse() {
    }

    /// <summary>
    /// Read keeps decoding until the stop marker. When this object is nested in a list, that marker
    /// also ends this element before the outer loop moves on.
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
              Server_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Server_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Name and host arrive as Thrift String fields. A field with ID 4 but another type is
            // skipped, so Remote_host stays null on a fresh object.
            if (field.Type == Thrift.Protocol.TType.String) {
              Remote_host = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Remote_port = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Booleans are accepted only with wire type Bool; an int 1 under ID 6 is skipped, not
            // converted.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsNewServer = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsHasRole = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerResponse");
      oprot.WriteStructBegin(struc);
      // The same TField is reused for every field, and each block resets Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: if only Server_id = 3 and IsNewServer = false were assigned, Write sends field 1
      // (3), field 6 (false) and the stop marker. Fields 2 to 5 and 7 are absent.
      if (__isset.server_id) {
        field.Name = "server_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Server_id);
        oprot.WriteFieldEnd();
      }
      // Server_name and Remote_host also need a null check, because assigning null still sets
      // their flags.
      if (Server_name != null && __isset.server_name) {
        field.Name = "server_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Server_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (Remote_host != null && __isset.remote_host) {
        field.Name = "remote_host";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Remote_host);
        oprot.WriteFieldEnd();
      }
      if (__isset.remote_port) {
        field.Name = "remote_port";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Remote_port);
        oprot.WriteFieldEnd();
      }
      if (__isset.isNewServer) {
        field.Name = "isNewServer";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsNewServer);
        oprot.WriteFieldEnd();
      }
      if (__isset.isHasRole) {
        field.Name = "isHasRole";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsHasRole);
        oprot.WriteFieldEnd();
      }
      // Ends this struct's field list; Read relies on it to leave its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServerResponse(");
      __sb.Append("Server_id: ");
      __sb.Append(Server_id);
      __sb.Append(",Server_name: ");
      __sb.Append(Server_name);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Remote_host: ");
      __sb.Append(Remote_host);
      __sb.Append(",Remote_port: ");
      __sb.Append(Remote_port);
      __sb.Append(",IsNewServer: ");
      // Booleans append as True or False, and unset values still print their defaults.
      __sb.Append(IsNewServer);
      __sb.Append(",IsHasRole: ");
      __sb.Append(IsHasRole);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
