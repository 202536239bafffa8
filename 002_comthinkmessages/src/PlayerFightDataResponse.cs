namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerFightDataResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Keys are single bytes, so the map holds at most 256 entries.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, FightFriendDataResponse> _generalMap;

    public System.Collections.Generic.Dictionary<byte, FightFriendDataResponse> GeneralMap
    {
      get
      {
        return _generalMap;
      }
      set
      {
        __isset.generalMap = true;
        this._generalMap = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool generalMap;
    }

    public PlayerFightDataResponse() {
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
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A fresh dictionary replaces any earlier one, so received entries are never
                // merged into old ones.
                GeneralMap = new System.Collections.Generic.Dictionary<byte, FightFriendDataResponse>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  FightFriendDataResponse _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = new FightFriendDataResponse();
                  _val4.Read(iprot);
                  // Indexer assignment lets a repeated key overwrite its earlier value instead of
                  // throwing. The map then holds fewer entries than the header's count.
                  GeneralMap[_key3] = _val4;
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerFightDataResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (GeneralMap != null && __isset.generalMap) {
        field.Name = "generalMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header's Count must equal the number of pairs the loop writes. Values must be
          // non-null, because each value's Write is called on it directly.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Struct, GeneralMap.Count));
          foreach (byte _iter5 in GeneralMap.Keys)
          {
            oprot.WriteByte(_iter5);
            GeneralMap[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerFightDataResponse(");
      __sb.Append("GeneralMap: ");
      // The dictionary is passed to Append as an object, so the text shows its type name rather
      // than its entries. A null map appends nothing.
      __sb.Append(GeneralMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
