/*
 * Holds two byte fields and one integer for a Thrift request. Each setter marks its field in
 * __isset, so Write sends only assigned fields and Read flags exactly the fields it decoded. Read
 * and Write mirror each other, keyed on field IDs 1 to 3.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerTrainRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private byte _site;
    private int _general_id;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // A byte set explicitly to 0 is still flagged and written. Only fields that were never
        // assigned are omitted.
        __isset.type = true;
        this._type = value;
      }
    }

    public byte Site
    {
      get
      {
        return _site;
      }
      set
      {
        __isset.site = true;
        this._site = value;
      }
    }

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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool site;
      public bool general_id;
    }

    public PlayerTrainRequest() {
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
        // IDs 1 and 2 must arrive as Byte and ID 3 as I32. Any other type for those IDs, or any
        // other ID, goes to Skip, and the property stays unset.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Site = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This closes each field before the loop reads the next header. The Stop marker breaks out
        // before reaching here.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerTrainRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block sets Name, Type and ID before
      // WriteFieldBegin, so those settings must stay together if fields are added or reordered.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Site);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is written even when no flag is set. Read depends on it to end its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All three values are printed whether set or not. For example, Type 1, Site 2 and General_id
    /// 300 give PlayerTrainRequest(Type: 1,Site: 2,General_id: 300).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerTrainRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Site: ");
      __sb.Append(Site);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
