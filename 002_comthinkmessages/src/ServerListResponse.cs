/*
 * Carries an int plus three optional lists, two of ServerResponse and one of ServerRole, and
 * serializes them as Thrift fields 1 to 4. Each property setter marks its __isset flag. Write
 * emits a field only when its flag is set, and a list only when it is also non-null, always in ID
 * order and followed by a stop marker. Read loops over incoming fields until that marker, routes
 * each one by ID, and assigns through the properties, so the flags on a decoded object mirror the
 * fields that arrived. Nested items are handled by the element types' own Read and Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ServerListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// An int cannot be null, so only __isset.resType decides whether it is sent. An unassigned
    /// ResType reads as 0 but is not written.
    /// </summary>
    private int _resType;
    private System.Collections.Generic.List<ServerResponse> _hasLoginServerResponseList;
    private System.Collections.Generic.List<ServerResponse> _newServerResponseList;
    private System.Collections.Generic.List<ServerRole> _roleList;

    public int ResType
    {
      get
      {
        return _resType;
      }
      set
      {
        __isset.resType = true;
        this._resType = value;
      }
    }

    public System.Collections.Generic.List<ServerResponse> HasLoginServerResponseList
    {
      get
      {
        return _hasLoginServerResponseList;
      }
      set
      {
        __isset.hasLoginServerResponseList = true;
        this._hasLoginServerResponseList = value;
      }
    }

    public System.Collections.Generic.List<ServerResponse> NewServerResponseList
    {
      get
      {
        return _newServerResponseList;
      }
      set
      {
        __isset.newServerResponseList = true;
        this._newServerResponseList = value;
      }
    }

    public System.Collections.Generic.List<ServerRole> RoleList
    {
      get
      {
        return _roleList;
      }
      set
      {
        __isset.roleList = true;
        this._roleList = value;
      }
    }


    /// <summary>
    /// This is a public mutable struct field, so callers can clear one flag in place (for example
    /// __isset.roleList = false). Write then omits that field without discarding its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool resType;
      public bool hasLoginServerResponseList;
      public bool newServerResponseList;
      public bool roleList;
    }

    public ServerListResponse() {
    }

    /// <summary>
    /// Read does not reset fields or flags first, so on a reused instance a field absent from the
    /// stream keeps its old value and flag. Fields may arrive in any order, because each case
    /// checks only its own ID and wire type.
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
            // A field 1 of any other wire type is skipped, and ResType keeps its previous value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              ResType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each list case builds a new list, reads the announced element count and lets
                // every element decode itself. For example, a count of 2 yields two ServerResponse
                // objects appended in stream order.
                HasLoginServerResponseList = new System.Collections.Generic.List<ServerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ServerResponse _elem3;
                  _elem3 = new ServerResponse();
                  _elem3.Read(iprot);
                  HasLoginServerResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                NewServerResponseList = new System.Collections.Generic.List<ServerResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ServerResponse _elem6;
                  _elem6 = new ServerResponse();
                  _elem6.Read(iprot);
                  NewServerResponseList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                RoleList = new System.Collections.Generic.List<ServerRole>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  ServerRole _elem9;
                  _elem9 = new ServerRole();
                  _elem9.Read(iprot);
                  RoleList.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped whole, so extra fields from a sender do not stop
          // decoding.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.resType) {
        field.Name = "resType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ResType);
        oprot.WriteFieldEnd();
      }
      // Example: after HasLoginServerResponseList = null is assigned, the flag is true but this
      // block is skipped. The output therefore holds only fields that have values.
      if (HasLoginServerResponseList != null && __isset.hasLoginServerResponseList) {
        field.Name = "hasLoginServerResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header states the struct element type and the count up front, and the reading side
          // relies on that count to know how many elements to decode.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HasLoginServerResponseList.Count));
          foreach (ServerResponse _iter10 in HasLoginServerResponseList)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NewServerResponseList != null && __isset.newServerResponseList) {
        field.Name = "newServerResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, NewServerResponseList.Count));
          foreach (ServerResponse _iter11 in NewServerResponseList)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RoleList != null && __isset.roleList) {
        field.Name = "roleList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, RoleList.Count));
          foreach (ServerRole _iter12 in RoleList)
          {
            _iter12.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field loop in Read; without it a reader would keep consuming
      // bytes as further fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServerListResponse(");
      __sb.Append("ResType: ");
      __sb.Append(ResType);
      __sb.Append(",HasLoginServerResponseList: ");
      // Appending a List object adds its ToString result, which for List<T> is the type name, not
      // the elements. A null list appends nothing.
      __sb.Append(HasLoginServerResponseList);
      __sb.Append(",NewServerResponseList: ");
      __sb.Append(NewServerResponseList);
      __sb.Append(",RoleList: ");
      __sb.Append(RoleList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
