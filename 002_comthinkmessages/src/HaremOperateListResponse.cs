/*
 * Carries a list of HaremOperateResponse entries across a Thrift protocol. Read rebuilds the list
 * from a list header and lets each element read its own struct from the same protocol. Write does
 * the reverse: it sends the count first, then calls each element's Write. The MessageList setter
 * raises __isset.messageList, and Write sends field 1 only when that flag is up and the list is
 * not null, so an instance whose list was never assigned writes an empty struct.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class HaremOperateListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<HaremOperateResponse> _messageList;

    public System.Collections.Generic.List<HaremOperateResponse> MessageList
    {
      get
      {
        return _messageList;
      }
      set
      {
        // Assigning even null marks the field as set; Write still leaves it out because it also
        // checks for null.
        __isset.messageList = true;
        this._messageList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool messageList;
    }

    public HaremOperateListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so reading into a reused instance does
                // not append to old entries.
                MessageList = new System.Collections.Generic.List<HaremOperateResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  HaremOperateResponse _elem3;
                  _elem3 = new HaremOperateResponse();
                  _elem3.Read(iprot);
                  MessageList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 with a wire type other than list is skipped rather than failing, and
              // MessageList keeps its previous value.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HaremOperateListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (MessageList != null && __isset.messageList) {
        field.Name = "messageList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, MessageList.Count));
          foreach (HaremOperateResponse _iter4 in MessageList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("HaremOperateListResponse(");
      __sb.Append("MessageList: ");
      // Append receives the list object itself, so the text shows the list's type name rather than
      // its elements.
      __sb.Append(MessageList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
