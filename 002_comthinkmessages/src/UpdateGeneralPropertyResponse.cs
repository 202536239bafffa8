/*
 * Carries an integer id, current and required experience values, and a byte-keyed map of integer
 * attributes over a Thrift protocol. Property setters flag fields in __isset. Read decodes fields
 * 1 to 4 through those setters and skips anything unexpected. Write sends only flagged fields, and
 * the map must also be non-null. It is the element type of UpdateGeneralPropertyListResponse's
 * list, so its Read and Write run nested inside that list's encoding.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UpdateGeneralPropertyResponse : Thrift.Protocol.TBase
  {
    private int _general_id;
    private int _exp;
    private int _upgradeNeedExp;
    /// <summary>
    /// This is rebuilt from scratch on each decoded map field, and on write the entry order follows
    /// the dictionary's enumeration.
    /// </summary>
    private System.Collections.Generic.Dictionary<byte, int> _attributeMap;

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

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }

    public int UpgradeNeedExp
    {
      get
      {
        return _upgradeNeedExp;
      }
      set
      {
        __isset.upgradeNeedExp = true;
        this._upgradeNeedExp = value;
      }
    }

    public System.Collections.Generic.Dictionary<byte, int> AttributeMap
    {
      get
      {
        return _attributeMap;
      }
      set
      {
        __isset.attributeMap = true;
        this._attributeMap = value;
      }
    }


    /// <summary>
    /// These flags decide what Write sends. For example, Exp set to 0 through its setter is sent,
    /// while an untouched Exp is omitted.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool exp;
      public bool upgradeNeedExp;
      public bool attributeMap;
    }

    public UpdateGeneralPropertyResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              UpgradeNeedExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                AttributeMap = new System.Collections.Generic.Dictionary<byte, int>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                // Reads exactly the header's count of byte/int pairs, and a count of 0 leaves an
                // empty, flagged dictionary.
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  byte _key3;
                  int _val4;
                  _key3 = iprot.ReadByte();
                  _val4 = iprot.ReadI32();
                  // A repeated key overwrites the earlier value, so the dictionary can hold fewer
                  // entries than the header declared.
                  AttributeMap[_key3] = _val4;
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

    /// <summary>
    /// Fields go out in ID order and end with a Stop field, which the enclosing list reader needs
    /// to find the next element.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UpdateGeneralPropertyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.upgradeNeedExp) {
        field.Name = "upgradeNeedExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UpgradeNeedExp);
        oprot.WriteFieldEnd();
      }
      // A null map is flagged by the setter but never written, because both conditions must hold.
      if (AttributeMap != null && __isset.attributeMap) {
        field.Name = "attributeMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The count is read from the dictionary just before the loop, so header and entries
          // agree as long as the map is not changed during Write.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.I32, AttributeMap.Count));
          foreach (byte _iter5 in AttributeMap.Keys)
          {
            oprot.WriteByte(_iter5);
            oprot.WriteI32(AttributeMap[_iter5]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints each value regardless of its flag.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UpdateGeneralPropertyResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",UpgradeNeedExp: ");
      __sb.Append(UpgradeNeedExp);
      __sb.Append(",AttributeMap: ");
      __sb.Append(AttributeMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
