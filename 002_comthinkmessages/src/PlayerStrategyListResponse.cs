/*
 * Carries a list of PlayerStrategyResponse entries plus three integers, and moves them to and from
 * a Thrift protocol stream. Each property setter records in __isset that its value was assigned.
 * Read fills the object through those setters, and Write emits only flagged fields, so a read
 * followed by a write reproduces the fields that were present. Field IDs 1 to 4 tie each property
 * to its wire slot and must match the peer's definition. Each list entry is read and written by
 * PlayerStrategyResponse itself.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerStrategyListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<PlayerStrategyResponse> _listStrategy;
    private int _strategy_id;
    private int _gold_ratio;
    private int _token_ratio;

    public System.Collections.Generic.List<PlayerStrategyResponse> ListStrategy
    {
      get
      {
        return _listStrategy;
      }
      set
      {
        // Setting the flag is what makes Write send this field. Assigning null still sets the
        // flag, but Write leaves the field out because it also checks for null.
        __isset.listStrategy = true;
        this._listStrategy = value;
      }
    }

    public int Strategy_id
    {
      get
      {
        return _strategy_id;
      }
      set
      {
        __isset.strategy_id = true;
        this._strategy_id = value;
      }
    }

    public int Gold_ratio
    {
      get
      {
        return _gold_ratio;
      }
      set
      {
        __isset.gold_ratio = true;
        this._gold_ratio = value;
      }
    }

    public int Token_ratio
    {
      get
      {
        return _token_ratio;
      }
      set
      {
        __isset.token_ratio = true;
        this._token_ratio = value;
      }
    }


    /// <summary>
    /// The flags are public, so callers can clear one to stop a field being written without
    /// changing its value. A fresh object has every flag false, so Write then sends only the stop
    /// marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool listStrategy;
      public bool strategy_id;
      public bool gold_ratio;
      public bool token_ratio;
    }

    public PlayerStrategyListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field type ends the struct. Without this check the loop would go on reading
        // headers from whatever follows on the stream.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // If the ID matches but the wire type differs, the value is skipped and the previous
            // value and its flag stay unchanged.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so if ID 1 appears twice only the entries
                // from the second occurrence survive.
                ListStrategy = new System.Collections.Generic.List<PlayerStrategyResponse>();
                // The header's count drives the loop. For example, a count of 3 reads three nested
                // PlayerStrategyResponse structs, appended in wire order, before ReadListEnd.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PlayerStrategyResponse _elem3;
                  _elem3 = new PlayerStrategyResponse();
                  _elem3.Read(iprot);
                  ListStrategy.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Strategy_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold_ratio = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Token_ratio = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so a peer that sends extra fields can
          // still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerStrategyListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ascending ID order. An empty list is still written, with a count of
      // 0, while a null list is omitted even when its flag is set.
      if (ListStrategy != null && __isset.listStrategy) {
        field.Name = "listStrategy";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element count is written before the elements, so the list must not be changed
          // while the loop runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListStrategy.Count));
          foreach (PlayerStrategyResponse _iter4 in ListStrategy)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.strategy_id) {
        field.Name = "strategy_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Strategy_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold_ratio) {
        field.Name = "gold_ratio";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold_ratio);
        oprot.WriteFieldEnd();
      }
      if (__isset.token_ratio) {
        field.Name = "token_ratio";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Token_ratio);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerStrategyListResponse(");
      __sb.Append("ListStrategy: ");
      // Appending a List object prints its type name rather than its elements. The integers are
      // printed even when their flags are false.
      __sb.Append(ListStrategy);
      __sb.Append(",Strategy_id: ");
      __sb.Append(Strategy_id);
      __sb.Append(",Gold_ratio: ");
      __sb.Append(Gold_ratio);
      __sb.Append(",Token_ratio: ");
      __sb.Append(Token_ratio);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
