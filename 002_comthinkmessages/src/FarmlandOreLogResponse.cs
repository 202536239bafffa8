/*
 * Carries two strings and one 32-bit integer under Thrift IDs 1 to 3; Read fills them and Write
 * sends them. The setters raise matching __isset flags, Write sends only flagged fields, and the
 * two strings must also be non-null to be sent.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FarmlandOreLogResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Both strings start null, so neither is written until it is given a non-null value.
    /// </summary>
    private string _content;
    private string _fight_date;
    private int _fight_id;

    public string Content
    {
      get
      {
        return _content;
      }
      set
      {
        __isset.content = true;
        this._content = value;
      }
    }

    public string Fight_date
    {
      get
      {
        return _fight_date;
      }
      set
      {
        __isset.fight_date = true;
        this._fight_date = value;
      }
    }

    public int Fight_id
    {
      get
      {
        return _fight_id;
      }
      set
      {
        __isset.fight_id = true;
        this._fight_id = value;
      }
    }


    /// <summary>
    /// Read raises a flag only for a field that arrived with the expected type. On a fresh
    /// instance, a flag after Read therefore tells whether the sender included that field.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool content;
      public bool fight_date;
      public bool fight_id;
    }

    public FarmlandOreLogResponse() {
    }

    /// <summary>
    /// Loops until the Stop header. Unknown IDs, and known IDs with an unexpected wire type, are
    /// skipped without touching any property.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Fight_date is stored as the text received; no date parsing happens here.
            if (field.Type == Thrift.Protocol.TType.String) {
              Fight_date = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FarmlandOreLogResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Content = null sets the flag, yet this check leaves field 1 out, so a reader sees the
      // field as absent rather than empty.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (Fight_date != null && __isset.fight_date) {
        field.Name = "fight_date";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_date);
        oprot.WriteFieldEnd();
      }
      // Fight_id relies on its flag alone: set explicitly to 0 it is written, never set it is
      // omitted.
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of flags; null strings append nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FarmlandOreLogResponse(");
      __sb.Append("Content: ");
      __sb.Append(Content);
      __sb.Append(",Fight_date: ");
      __sb.Append(Fight_date);
      __sb.Append(",Fight_id: ");
      __sb.Append(Fight_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
