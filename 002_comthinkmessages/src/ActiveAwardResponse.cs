/*
 * Describes one award entry as a Thrift struct under field IDs 1 to 4: the Had_got bool, the
 * Required_active and Id ints, and the ListAward list of ResourceResponse items. Property setters
 * record assignment in __isset. Write sends value fields whenever they are flagged, and sends the
 * list only when it is flagged and non-null. The list is written by calling each
 * ResourceResponse's own Write, and Read rebuilds it by calling Read on a fresh ResourceResponse
 * for each element. Both classes must therefore leave the shared protocol stream at the right
 * position.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ActiveAwardResponse : Thrift.Protocol.TBase
  {
    private bool _had_got;
    private int _required_active;
    private System.Collections.Generic.List<ResourceResponse> _listAward;
    private int _id;

    public bool Had_got
    {
      get
      {
        return _had_got;
      }
      set
      {
        __isset.had_got = true;
        this._had_got = value;
      }
    }

    public int Required_active
    {
      get
      {
        return _required_active;
      }
      set
      {
        __isset.required_active = true;
        this._required_active = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so items added to it later change what Write
    /// sends without any setter call.
    /// </summary>
    public System.Collections.Generic.List<ResourceResponse> ListAward
    {
      get
      {
        return _listAward;
      }
      set
      {
        __isset.listAward = true;
        this._listAward = value;
      }
    }

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool had_got;
      public bool required_active;
      public bool listAward;
      public bool id;
    }

    public ActiveAwardResponse() {
    }

    /// <summary>
    /// Read expects the stream to be at this struct's start and consumes through its matching end,
    /// so a caller can keep reading after it.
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
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Had_got = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Required_active = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A new list replaces any earlier one, and the loop runs Count times from the list
            // header. For example, a header of 3 creates three ResourceResponse objects, each
            // consuming its own struct before the next begins.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                ListAward = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ResourceResponse _elem3;
                  _elem3 = new ResourceResponse();
                  _elem3.Read(iprot);
                  ListAward.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActiveAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Value fields are guarded only by their flag: Had_got set to false is still sent as false,
      // whereas one never assigned is omitted.
      if (__isset.had_got) {
        field.Name = "had_got";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Had_got);
        oprot.WriteFieldEnd();
      }
      if (__isset.required_active) {
        field.Name = "required_active";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Required_active);
        oprot.WriteFieldEnd();
      }
      if (ListAward != null && __isset.listAward) {
        field.Name = "listAward";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count, and each element then
          // writes itself. An empty list still produces a header with count 0.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListAward.Count));
          foreach (ResourceResponse _iter4 in ListAward)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ActiveAwardResponse(");
      __sb.Append("Had_got: ");
      __sb.Append(Had_got);
      __sb.Append(",Required_active: ");
      __sb.Append(Required_active);
      __sb.Append(",ListAward: ");
      // Append(object) uses List's own ToString, which yields its type name, so the award items do
      // not appear in this text.
      __sb.Append(ListAward);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
