/*
 * Carries two integers and a list of UIHintResponse entries, and converts them to and from a
 * Thrift protocol. Reading the list passes the same protocol to each new element's Read, so the
 * element decodes its own struct, up to its stop marker, before the outer loop resumes. Write
 * mirrors this by calling each element's Write in list order. Setters raise __isset flags, and
 * Write emits only flagged fields.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UIHintListResponse : Thrift.Protocol.TBase
  {
    private int _uiID;
    private int _award_id;
    private System.Collections.Generic.List<UIHintResponse> _uiHintList;

    public int UiID
    {
      get
      {
        return _uiID;
      }
      set
      {
        // Reading field 1 also goes through this setter, so a decoded value is flagged just like
        // one set by hand.
        __isset.uiID = true;
        this._uiID = value;
      }
    }

    public int Award_id
    {
      get
      {
        return _award_id;
      }
      set
      {
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    public System.Collections.Generic.List<UIHintResponse> UiHintList
    {
      get
      {
        return _uiHintList;
      }
      set
      {
        __isset.uiHintList = true;
        this._uiHintList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool uiID;
      public bool award_id;
      public bool uiHintList;
    }

    public UIHintListResponse() {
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
              UiID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // A non-list field under ID 3 is skipped whole, leaving UiHintList and its flag as
            // they were.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                UiHintList = new System.Collections.Generic.List<UIHintResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  UIHintResponse _elem3;
                  // Each element starts empty and is filled by its own Read, which consumes
                  // exactly one nested struct from the stream.
                  _elem3 = new UIHintResponse();
                  _elem3.Read(iprot);
                  UiHintList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UIHintListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.uiID) {
        field.Name = "uiID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UiID);
        oprot.WriteFieldEnd();
      }
      // Award_id is written only if its setter ran, so on the reading side a default 0 looks the
      // same as an absent field unless the flag is checked.
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      // The list must be both non-null and flagged. For a list of two hints, this writes a Struct
      // list header with count 2, followed by each hint's full struct.
      if (UiHintList != null && __isset.uiHintList) {
        field.Name = "uiHintList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, UiHintList.Count));
          foreach (UIHintResponse _iter4 in UiHintList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UIHintListResponse(");
      __sb.Append("UiID: ");
      __sb.Append(UiID);
      __sb.Append(",Award_id: ");
      __sb.Append(Award_id);
      __sb.Append(",UiHintList: ");
      // The list's items are not expanded here, and a null list appends nothing.
      __sb.Append(UiHintList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
