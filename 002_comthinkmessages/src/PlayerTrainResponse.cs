/*
 * Holds one entry of a list: a byte, three integers and a nested list of
 * PlayerTrainCaoDianResponse records. It is read and written through a Thrift protocol, as
 * elements of PlayerTrainListResponse's list. Setters flag fields in __isset, and Write sends only
 * flagged fields. Read walks field headers until Stop and hands each nested record its own Read on
 * the same stream.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerTrainResponse : Thrift.Protocol.TBase
  {
    private byte _site;
    private int _general_id;
    private int _lvl;
    private int _cd_time;
    /// <summary>
    /// This stays null until assigned or decoded. Write and ToString both handle that null without
    /// failing.
    /// </summary>
    private System.Collections.Generic.List<PlayerTrainCaoDianResponse> _caoDianList;

    public byte Site
    {
      get
      {
        return _site;
      }
      set
      {
        // The flag is raised even for 0, so an explicit zero differs from an absent field on the
        // wire.
        __isset.site = true;
        this._site = value;
      }
    }

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public int Lvl
    {
      get
      {
        return _lvl;
      }
      set
      {
        __isset.lvl = true;
        this._lvl = value;
      }
    }

    public int Cd_time
    {
      get
      {
        return _cd_time;
      }
      set
      {
        __isset.cd_time = true;
        this._cd_time = value;
      }
    }

    public System.Collections.Generic.List<PlayerTrainCaoDianResponse> CaoDianList
    {
      get
      {
        return _caoDianList;
      }
      set
      {
        __isset.caoDianList = true;
        this._caoDianList = value;
      }
    }


    /// <summary>
    /// One flag per field. Read raises a flag only when a value of the expected type arrives, so
    /// after decoding a false flag means the field was missing or had the wrong type.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool site;
      public bool general_id;
      public bool lvl;
      public bool cd_time;
      public bool caoDianList;
    }

    public PlayerTrainResponse() {
    }

    /// <summary>
    /// This must consume exactly one struct, ending at its Stop marker. The enclosing list reader
    /// then calls Read again for the next element.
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
        // IDs 1 to 5 follow the declaration order. Field 1 expects Byte, fields 2 to 4 expect I32,
        // and field 5 expects List. A mismatch or an unknown ID is skipped.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Site = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cd_time = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A previously held list is discarded, not appended to.
                CaoDianList = new System.Collections.Generic.List<PlayerTrainCaoDianResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs once per header count; a count of 2 reads two nested structs in
                // order, _i2 being 0 then 1.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PlayerTrainCaoDianResponse _elem3;
                  _elem3 = new PlayerTrainCaoDianResponse();
                  // Each nested Read must stop exactly at its own Stop marker, or the next element
                  // would start reading mid-struct.
                  _elem3.Read(iprot);
                  CaoDianList.Add(_elem3);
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
        // This pairs with ReadFieldBegin for every field, including skipped ones.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields are emitted in ID order 1 to 5. Only those whose flag is set are sent, so a receiver
    /// leaves the rest at their defaults.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerTrainResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Site);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl) {
        field.Name = "lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.cd_time) {
        field.Name = "cd_time";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cd_time);
        oprot.WriteFieldEnd();
      }
      // A flagged but null list is skipped, because the null check comes first.
      if (CaoDianList != null && __isset.caoDianList) {
        field.Name = "caoDianList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The element type is declared as Struct and the count is taken from Count at this
          // moment. The list must not change while the loop runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, CaoDianList.Count));
          foreach (PlayerTrainCaoDianResponse _iter4 in CaoDianList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerTrainResponse(");
      __sb.Append("Site: ");
      __sb.Append(Site);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Lvl: ");
      __sb.Append(Lvl);
      __sb.Append(",Cd_time: ");
      __sb.Append(Cd_time);
      __sb.Append(",CaoDianList: ");
      // This shows the list's type name, not its contents, and nothing at all when the list is
      // null.
      __sb.Append(CaoDianList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
