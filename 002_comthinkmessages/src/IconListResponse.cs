/*
 * Encodes and decodes a list of IconResponse entries as the single field of a Thrift struct. The
 * IconList setter raises __isset.iconList, and Write sends field 1 only when that flag is up and
 * the list is not null. Read rebuilds the list by creating one IconResponse for each element
 * announced in the list header and letting it read its own struct.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class IconListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<IconResponse> _iconList;

    public System.Collections.Generic.List<IconResponse> IconList
    {
      get
      {
        return _iconList;
      }
      set
      {
        __isset.iconList = true;
        this._iconList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool iconList;
    }

    public IconListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          // Input that holds only Stop leaves IconList untouched and its flag unchanged.
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                IconList = new System.Collections.Generic.List<IconResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  IconResponse _elem3;
                  _elem3 = new IconResponse();
                  _elem3.Read(iprot);
                  IconList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            // Unknown field IDs are skipped, so input from senders with extra fields stays
            // readable.
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("IconListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (IconList != null && __isset.iconList) {
        field.Name = "iconList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // For a list of two icons, the header declares Struct with count 2, and then each
          // IconResponse writes its own struct.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, IconList.Count));
          foreach (IconResponse _iter4 in IconList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("IconListResponse(");
      __sb.Append("IconList: ");
      // The list object itself is appended, so the text shows its type name rather than the icons.
      __sb.Append(IconList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
