/*
 * Bundles an int image value, an influence_info string and a list of MapItemsResponse entries into
 * one Thrift struct under IDs 1, 2 and 3. The setters raise presence flags that Write checks, and
 * the string and the list are sent only when they are also non-null. The list goes out as a
 * struct-typed header carrying its count, followed by each entry's own Write. Read mirrors this:
 * it creates one MapItemsResponse per announced element and lets each consume its own bytes.
 * Unknown IDs and mismatched types are skipped so the stream stays aligned.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class MapItemsListResponse : Thrift.Protocol.TBase
  {
    private int _image;
    private string _influence_info;
    private System.Collections.Generic.List<MapItemsResponse> _listItems;

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public string Influence_info
    {
      get
      {
        return _influence_info;
      }
      set
      {
        __isset.influence_info = true;
        this._influence_info = value;
      }
    }

    public System.Collections.Generic.List<MapItemsResponse> ListItems
    {
      get
      {
        return _listItems;
      }
      set
      {
        __isset.listItems = true;
        this._listItems = value;
      }
    }


    /// <summary>
    /// A flag stays true once set, even if its property is later given null. Write's null checks
    /// cover that case for Influence_info and ListItems.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool image;
      public bool influence_info;
      public bool listItems;
    }

    public MapItemsListResponse() {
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
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Influence_info = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each read of field 3 creates a new list, replacing any earlier one rather than
                // appending to it.
                ListItems = new System.Collections.Generic.List<MapItemsResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop count comes from the list header. A count of 0 leaves an empty,
                // non-null list that is still marked present.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  MapItemsResponse _elem3;
                  _elem3 = new MapItemsResponse();
                  // Each element reads its own fields up to its own stop marker, which leaves the
                  // protocol positioned at the next element or at the end of the list.
                  _elem3.Read(iprot);
                  ListItems.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MapItemsListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (Influence_info != null && __isset.influence_info) {
        field.Name = "influence_info";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Influence_info);
        oprot.WriteFieldEnd();
      }
      if (ListItems != null && __isset.listItems) {
        field.Name = "listItems";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The count in the header must match the number of entries written after it, because
          // Read loops exactly that many times.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListItems.Count));
          foreach (MapItemsResponse _iter4 in ListItems)
          {
            // Every entry must be non-null, because each one is asked to write itself.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MapItemsListResponse(");
      __sb.Append("Image: ");
      __sb.Append(Image);
      __sb.Append(",Influence_info: ");
      __sb.Append(Influence_info);
      __sb.Append(",ListItems: ");
      // This shows the list's type name rather than its entries, because List<T> does not override
      // ToString.
      __sb.Append(ListItems);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
