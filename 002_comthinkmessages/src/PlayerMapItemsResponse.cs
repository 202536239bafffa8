/*
 * Carries a map id, an item id, two strings named item and gold, and a list of strings as fields 1
 * to 5 of a Thrift struct. Setters raise flags in __isset. Read dispatches on field ID and type
 * and assigns through those setters. Write emits only flagged fields, and it also requires the
 * strings and the list to be non-null. Gold travels as a string, not a number.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerMapItemsResponse : Thrift.Protocol.TBase
  {
    private int _map_id;
    private int _item_id;
    private string _item;
    private string _gold;
    private System.Collections.Generic.List<string> _listResource;

    public int Map_id
    {
      get
      {
        return _map_id;
      }
      set
      {
        __isset.map_id = true;
        this._map_id = value;
      }
    }

    public int Item_id
    {
      get
      {
        return _item_id;
      }
      set
      {
        __isset.item_id = true;
        this._item_id = value;
      }
    }

    public string Item
    {
      get
      {
        return _item;
      }
      set
      {
        __isset.item = true;
        this._item = value;
      }
    }

    public string Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }

    public System.Collections.Generic.List<string> ListResource
    {
      get
      {
        return _listResource;
      }
      set
      {
        __isset.listResource = true;
        this._listResource = value;
      }
    }


    /// <summary>
    /// All flags start false. Assigning any property, even to null, raises its flag.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool map_id;
      public bool item_id;
      public bool item;
      public bool gold;
      public bool listResource;
    }

    public PlayerMapItemsResponse() {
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
        // Cases 1 and 2 share type I32, and cases 3 and 4 share String, so a swapped ID would
        // still be accepted and land in the wrong property. The ID, not the order of arrival,
        // decides where a value goes.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Map_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Item_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Item = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Gold = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each read of field 5 replaces ListResource with a new list rather than appending
                // to an old one. With a header count of 3, exactly three strings are read in
                // order. A count of 0 leaves an empty, flagged list.
                ListResource = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  ListResource.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerMapItemsResponse");
      oprot.WriteStructBegin(struc);
      // The single TField is reused; each block sets its Name, Type and ID before calling
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.map_id) {
        field.Name = "map_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Map_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.item_id) {
        field.Name = "item_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Item_id);
        oprot.WriteFieldEnd();
      }
      if (Item != null && __isset.item) {
        field.Name = "item";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Item);
        oprot.WriteFieldEnd();
      }
      if (Gold != null && __isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gold);
        oprot.WriteFieldEnd();
      }
      // Example: with Map_id = 2 and ListResource = [a, b] set and the others unset, Write emits
      // field 1, then field 5 with a String list header of count 2 and two strings, then the stop
      // marker. A null list is skipped entirely rather than written as an empty list.
      if (ListResource != null && __isset.listResource) {
        field.Name = "listResource";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type String and takes the count before iterating. The list
          // must not change during the loop, or the foreach throws.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, ListResource.Count));
          foreach (string _iter4 in ListResource)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five properties regardless of their flags. Null strings add nothing after their
    /// labels.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerMapItemsResponse(");
      __sb.Append("Map_id: ");
      __sb.Append(Map_id);
      __sb.Append(",Item_id: ");
      __sb.Append(Item_id);
      __sb.Append(",Item: ");
      __sb.Append(Item);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",ListResource: ");
      __sb.Append(ListResource);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
