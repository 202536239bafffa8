/*
 * Holds a discount value, a list of HaremResponse records and a map from int keys to string lists,
 * and moves them to and from a Thrift protocol stream. Each property setter raises its flag in
 * __isset. Write emits only flagged fields, and the two collections only when they are also
 * non-null, so a freshly built object writes just the stop marker. Read fills fields through the
 * same setters, so fields that were read are flagged and written back out the same way. Unknown
 * IDs and mismatched types are skipped.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class HaremListResponse : Thrift.Protocol.TBase
  {
    private int _discount;
    private System.Collections.Generic.List<HaremResponse> _haremList;
    private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> _messageList;

    public int Discount
    {
      get
      {
        return _discount;
      }
      set
      {
        __isset.discount = true;
        this._discount = value;
      }
    }

    public System.Collections.Generic.List<HaremResponse> HaremList
    {
      get
      {
        return _haremList;
      }
      set
      {
        __isset.haremList = true;
        this._haremList = value;
      }
    }

    public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> MessageList
    {
      get
      {
        return _messageList;
      }
      set
      {
        __isset.messageList = true;
        this._messageList = value;
      }
    }


    /// <summary>
    /// All flags start false. Assigning a flag directly bypasses the setters; setting discount true
    /// without a value writes the default 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool discount;
      public bool haremList;
      public bool messageList;
    }

    public HaremListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop field ends the struct, and this check is the only exit from the loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // When field 1 arrives with another type, it is skipped rather than misread, which
            // leaves Discount and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Discount = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so reading into a reused object does not
                // append to old elements.
                HaremList = new System.Collections.Generic.List<HaremResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  HaremResponse _elem3;
                  _elem3 = new HaremResponse();
                  // Each element reads its own nested struct from the same stream, which advances
                  // the position past it before the next element.
                  _elem3.Read(iprot);
                  HaremList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                MessageList = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>();
                Thrift.Protocol.TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  int _key6;
                  System.Collections.Generic.List<string> _val7;
                  // Each entry is a key followed by its string list, the same order Write uses.
                  _key6 = iprot.ReadI32();
                  {
                    _val7 = new System.Collections.Generic.List<string>();
                    Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                    for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                    {
                      string _elem10;
                      _elem10 = iprot.ReadString();
                      _val7.Add(_elem10);
                    }
                    iprot.ReadListEnd();
                  }
                  // Indexer assignment lets a repeated key overwrite the earlier list instead of
                  // throwing, as Add would.
                  MessageList[_key6] = _val7;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Whole unknown fields are skipped, so input carrying extra field IDs still parses.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HaremListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Discount is written whenever it is flagged, even when its value is zero.
      if (__isset.discount) {
        field.Name = "discount";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Discount);
        oprot.WriteFieldEnd();
      }
      // Setting HaremList to null still flags it, and the null check then keeps the field out of
      // the output.
      if (HaremList != null && __isset.haremList) {
        field.Name = "haremList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the element type and count so the reader knows how many structs
          // follow; for example, three elements give a count of 3 and then three structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HaremList.Count));
          foreach (HaremResponse _iter11 in HaremList)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (MessageList != null && __isset.messageList) {
        field.Name = "messageList";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.List, MessageList.Count));
          foreach (int _iter12 in MessageList.Keys)
          {
            oprot.WriteI32(_iter12);
            {
              // Each key is followed by its own list header; for example, key 5 with ["a","b"]
              // writes 5, a String header with count 2, then "a" and "b".
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, MessageList[_iter12].Count));
              foreach (string _iter13 in MessageList[_iter12])
              {
                oprot.WriteString(_iter13);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Read relies on the stop marker to leave its field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("HaremListResponse(");
      __sb.Append("Discount: ");
      __sb.Append(Discount);
      __sb.Append(",HaremList: ");
      // StringBuilder.Append on a List or Dictionary prints the object's ToString, which is its
      // type name rather than its contents; a null value appends nothing.
      __sb.Append(HaremList);
      __sb.Append(",MessageList: ");
      __sb.Append(MessageList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
