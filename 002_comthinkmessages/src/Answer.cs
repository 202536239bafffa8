/*
 * Holds one answer (an integer id, its text and an integer icon) as a Thrift struct with IDs 1 to
 * 3. Each setter raises the matching __isset flag, and Write sends a field only when it is
 * flagged; the text must also be non-null. Read loops over incoming fields until Stop and checks
 * each one's ID and wire type before assigning it through the setters.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class Answer : Thrift.Protocol.TBase
  {
    private int _answer_id;
    private string _answer_content;
    private int _answer_icon;

    public int Answer_id
    {
      get
      {
        return _answer_id;
      }
      set
      {
        __isset.answer_id = true;
        this._answer_id = value;
      }
    }

    public string Answer_content
    {
      get
      {
        return _answer_content;
      }
      set
      {
        __isset.answer_content = true;
        this._answer_content = value;
      }
    }

    public int Answer_icon
    {
      get
      {
        return _answer_icon;
      }
      set
      {
        __isset.answer_icon = true;
        this._answer_icon = value;
      }
    }


    /// <summary>
    /// In the default struct value every flag is false, so a newly constructed Answer writes no
    /// fields at all.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool answer_id;
      public bool answer_content;
      public bool answer_icon;
    }

    public Answer() {
    }

    /// <summary>
    /// Decoding into an existing instance overlays it. For example, an Answer read from input that
    /// lacks field 3 keeps its old Answer_icon.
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
            // A field must match both ID 1 and type I32. A mismatched field is skipped by its own
            // type, so the next field is still read from the right position.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Answer_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Answer_content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Answer_icon = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Answer");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.answer_id) {
        field.Name = "answer_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Answer_id);
        oprot.WriteFieldEnd();
      }
      // Both checks apply here. Assigning Answer_content = null raises the flag, but the field is
      // still left out.
      if (Answer_content != null && __isset.answer_content) {
        field.Name = "answer_content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Answer_content);
        oprot.WriteFieldEnd();
      }
      if (__isset.answer_icon) {
        field.Name = "answer_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Answer_icon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Includes unflagged fields with their default values, so the output cannot tell an id of 0
    /// from an unset one.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Answer(");
      __sb.Append("Answer_id: ");
      __sb.Append(Answer_id);
      __sb.Append(",Answer_content: ");
      __sb.Append(Answer_content);
      __sb.Append(",Answer_icon: ");
      __sb.Append(Answer_icon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
