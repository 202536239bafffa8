/*
 * Groups a byte type code, two strings and a list of TopPlayerResponse entries, and transfers them
 * as Thrift fields 1 to 4. TopResponse holds a list of these records, and each record calls
 * TopPlayerResponse's Read and Write once per list element. Setters set __isset, and Read assigns
 * through those setters until the Stop marker. Write emits flagged, non-null values, writing the
 * list as a Struct-typed header followed by its elements.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TopTypeResponse : Thrift.Protocol.TBase
  {
    private byte _type;
    private string _type_name;
    private string _type_value;
    /// <summary>
    /// The list is stored by reference. A caller that keeps the list it assigned can still add to
    /// it, and Write sends whatever the list holds at that moment.
    /// </summary>
    private System.Collections.Generic.List<TopPlayerResponse> _top;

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

    public string Type_name
    {
      get
      {
        return _type_name;
      }
      set
      {
        __isset.type_name = true;
        this._type_name = value;
      }
    }

    public string Type_value
    {
      get
      {
        return _type_value;
      }
      set
      {
        __isset.type_value = true;
        this._type_value = value;
      }
    }

    public System.Collections.Generic.List<TopPlayerResponse> Top
    {
      get
      {
        return _top;
      }
      set
      {
        // Assigning an empty list sets the flag, so Write sends field 4 with a count of 0.
        // Assigning null also sets the flag, but Write then omits the field.
        __isset.top = true;
        this._top = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool type_name;
      public bool type_value;
      public bool top;
    }

    public TopTypeResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Type_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Type_value = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each occurrence of id 4 starts a fresh list, so a second list under the same id
                // replaces the first.
                Top = new System.Collections.Generic.List<TopPlayerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Example: a header count of 3 means three TopPlayerResponse.Read calls before
                // ReadListEnd, each consuming one entry up to its own Stop marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  TopPlayerResponse _elem3;
                  _elem3 = new TopPlayerResponse();
                  _elem3.Read(iprot);
                  Top.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TopTypeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (Type_name != null && __isset.type_name) {
        field.Name = "type_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_name);
        oprot.WriteFieldEnd();
      }
      if (Type_value != null && __isset.type_value) {
        field.Name = "type_value";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_value);
        oprot.WriteFieldEnd();
      }
      if (Top != null && __isset.top) {
        field.Name = "top";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // Top.Count is written before the elements, so the header and the foreach below must see
          // the same list contents.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Top.Count));
          foreach (TopPlayerResponse _iter4 in Top)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TopTypeResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Type_name: ");
      __sb.Append(Type_name);
      __sb.Append(",Type_value: ");
      __sb.Append(Type_value);
      __sb.Append(",Top: ");
      // Top prints as the list's type name through List.ToString, so the entries themselves do not
      // appear in this text.
      __sb.Append(Top);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
