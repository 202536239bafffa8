/*
 * Carries a question type, a question id and an answer id as a Thrift struct with three optional
 * fields. Setters mark each field in __isset, and Write sends the flagged fields in ID order. Read
 * decodes by ID through the same setters, so a decoded field can be told from one that defaulted
 * to 0.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestionRequest : Thrift.Protocol.TBase
  {
    private byte _questionType;
    private int _question_id;
    private int _answer_id;

    public byte QuestionType
    {
      get
      {
        return _questionType;
      }
      set
      {
        // Any assignment marks the field, so QuestionType = 0 is sent as an explicit byte 0.
        __isset.questionType = true;
        this._questionType = value;
      }
    }

    public int Question_id
    {
      get
      {
        return _question_id;
      }
      set
      {
        __isset.question_id = true;
        this._question_id = value;
      }
    }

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


    /// <summary>
    /// Clearing a flag, e.g. req.__isset.answer_id = false, leaves that field out of the next
    /// Write, while its value stays readable.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool questionType;
      public bool question_id;
      public bool answer_id;
    }

    public QuestionRequest() {
    }

    /// <summary>
    /// Decoding into a reused instance keeps the values the new message omits. A field with the
    /// right ID but another wire type is skipped, and it too keeps its old value and flag.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestionType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Question_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Answer_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so messages with extra fields still decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: with Question_id = 12 and Answer_id = 3 set and QuestionType left alone, this
    /// writes field 2 (I32 12), field 3 (I32 3) and the stop marker, with no field 1.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestionRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.questionType) {
        field.Name = "questionType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestionType);
        oprot.WriteFieldEnd();
      }
      if (__isset.question_id) {
        field.Name = "question_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Question_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.answer_id) {
        field.Name = "answer_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Answer_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of __isset, so an unsent field shows as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestionRequest(");
      __sb.Append("QuestionType: ");
      __sb.Append(QuestionType);
      __sb.Append(",Question_id: ");
      __sb.Append(Question_id);
      __sb.Append(",Answer_id: ");
      __sb.Append(Answer_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
