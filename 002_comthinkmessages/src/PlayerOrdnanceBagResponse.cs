/*
 * Carries a byte Type, an int Size, a string Next_size, a list of OrdnanceBagResponse and a
 * byte-keyed dictionary of OrdnanceBusinessmanResponse over a Thrift protocol. Setters raise the
 * __isset flags. Read walks the fields to the Stop marker and builds each collection by calling
 * every element's own Read in turn. Write sends flagged fields in ID order, and the reference
 * fields only when they are also non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerOrdnanceBagResponse : Thrift.Protocol.TBase
  {
    private byte _type;
    private int _size;
    private string _next_size;
    /// <summary>
    /// Element order is kept as received, because Read appends in stream order and Write walks the
    /// list in order.
    /// </summary>
    private System.Collections.Generic.List<OrdnanceBagResponse> _playerOrdnanceBag;
    /// <summary>
    /// Each key is a single byte, so the map holds at most 256 distinct entries. Each value is read
    /// or written right after its key.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, OrdnanceBusinessmanResponse> _ordnanceBusinessman;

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

    public int Size
    {
      get
      {
        return _size;
      }
      set
      {
        __isset.size = true;
        this._size = value;
      }
    }

    public string Next_size
    {
      get
      {
        return _next_size;
      }
      set
      {
        __isset.next_size = true;
        this._next_size = value;
      }
    }

    public System.Collections.Generic.List<OrdnanceBagResponse> PlayerOrdnanceBag
    {
      get
      {
        return _playerOrdnanceBag;
      }
      set
      {
        __isset.playerOrdnanceBag = true;
        this._playerOrdnanceBag = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, OrdnanceBusinessmanResponse> OrdnanceBusinessman
    {
      get
      {
        return _ordnanceBusinessman;
      }
      set
      {
        __isset.ordnanceBusinessman = true;
        this._ordnanceBusinessman = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool size;
      public bool next_size;
      public bool playerOrdnanceBag;
      public bool ordnanceBusinessman;
    }

    public PlayerOrdnanceBagResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Size = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_size = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is replaced on each read of field 4. A count of 0 gives an empty but
                // flagged list, which Write then sends as an empty list.
                PlayerOrdnanceBag = new System.Collections.Generic.List<OrdnanceBagResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  OrdnanceBagResponse _elem3;
                  _elem3 = new OrdnanceBagResponse();
                  _elem3.Read(iprot);
                  PlayerOrdnanceBag.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // The map header gives the entry count, and each entry is a byte key followed by a
                // nested struct that reads itself from the same stream.
                OrdnanceBusinessman = new System.Collections.Generic.Dictionary<byte, OrdnanceBusinessmanResponse>();
                Thrift.Protocol.TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  byte _key6;
                  OrdnanceBusinessmanResponse _val7;
                  _key6 = iprot.ReadByte();
                  _val7 = new OrdnanceBusinessmanResponse();
                  _val7.Read(iprot);
                  // The indexer overwrites a repeated key instead of throwing. Entries (1, A) then
                  // (1, B) leave one entry, 1 → B, so a later Write sends a count of 1.
                  OrdnanceBusinessman[_key6] = _val7;
                }
                iprot.ReadMapEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerOrdnanceBagResponse");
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
      if (__isset.size) {
        field.Name = "size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      if (Next_size != null && __isset.next_size) {
        field.Name = "next_size";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_size);
        oprot.WriteFieldEnd();
      }
      // The list is sent only when it is non-null and its flag is raised. An empty list still goes
      // out with a count of 0.
      if (PlayerOrdnanceBag != null && __isset.playerOrdnanceBag) {
        field.Name = "playerOrdnanceBag";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerOrdnanceBag.Count));
          foreach (OrdnanceBagResponse _iter8 in PlayerOrdnanceBag)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (OrdnanceBusinessman != null && __isset.ordnanceBusinessman) {
        field.Name = "ordnanceBusinessman";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Byte keys and Struct values with the current Count, and the loop
          // below must write exactly that many pairs. Enumerating Keys throws if the dictionary
          // changes during the write.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, OrdnanceBusinessman.Count));
          // Keys are sent in the dictionary's enumeration order, not sorted by value. Read
          // rebuilds the map by key, so it does not depend on that order.
          foreach (byte _iter9 in OrdnanceBusinessman.Keys)
          {
            oprot.WriteByte(_iter9);
            // Each value is looked up by its key and writes itself straight after the key byte,
            // matching the key-then-struct order that Read expects.
            OrdnanceBusinessman[_iter9].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Ends the field list, and this Stop marker is what breaks the reader's loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerOrdnanceBagResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Size: ");
      __sb.Append(Size);
      __sb.Append(",Next_size: ");
      __sb.Append(Next_size);
      __sb.Append(",PlayerOrdnanceBag: ");
      // Both collections are printed through their own ToString, which shows the collection type
      // rather than the entries.
      __sb.Append(PlayerOrdnanceBag);
      __sb.Append(",OrdnanceBusinessman: ");
      __sb.Append(OrdnanceBusinessman);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
