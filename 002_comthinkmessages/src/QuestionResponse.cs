/*
 * Holds one question with an integer id, text, icon number and a list of Answer entries, and moves
 * it to and from a Thrift protocol stream. Each property setter records in __isset that the value
 * was assigned. Read fills the object through those setters, and Write sends only the fields whose
 * flag is set, so a value counts as present only after assignment or a successful read. Answer
 * items read and write themselves through their own Read and Write on the same protocol, nested
 * inside field 4.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestionResponse : Thrift.Protocol.TBase
  {
    private int _question_id;
    private string _question;
    private int _question_icon;
    private System.Collections.Generic.List<Answer> _answerList;

    public int Question_id
    {
      get
      {
        return _question_id;
      }
      set
      {
        // Setting the flag even for 0 makes Write emit the id. A new object leaves every flag
        // false, so an untouched id is omitted rather than sent as 0.
        __isset.question_id = true;
        this._question_id = value;
      }
    }

    public string Question
    {
      get
      {
        return _question;
      }
      set
      {
        __isset.question = true;
        this._question = value;
      }
    }

    public int Question_icon
    {
      get
      {
        return _question_icon;
      }
      set
      {
        __isset.question_icon = true;
        this._question_icon = value;
      }
    }

    public System.Collections.Generic.List<Answer> AnswerList
    {
      get
      {
        return _answerList;
      }
      set
      {
        __isset.answerList = true;
        this._answerList = value;
      }
    }


    /// <summary>
    /// This is a public struct field, so callers can clear a flag directly, for example
    /// __isset.question = false, to keep Write from sending that value while it stays in the
    /// object. Neither the setters nor Read ever reset a flag.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool question_id;
      public bool question;
      public bool question_icon;
      public bool answerList;
    }

    public QuestionResponse() {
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
              Question_id = iprot.ReadI32();
            } else { 
              // A known id carrying the wrong wire type is skipped, leaving the property and its
              // flag unchanged, instead of being misread.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Question = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Question_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so a repeated field 4 does not merge
                // entries. Exactly the announced count of Answer structs is read; with a count of
                // 0 the result is an empty, non-null list with its flag set.
                AnswerList = new System.Collections.Generic.List<Answer>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  Answer _elem3;
                  _elem3 = new Answer();
                  _elem3.Read(iprot);
                  AnswerList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped, so a stream with extra fields can still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestionResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.question_id) {
        field.Name = "question_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Question_id);
        oprot.WriteFieldEnd();
      }
      // Reference fields need both a non-null value and a set flag; assigning null sets the flag
      // but the field is still omitted.
      if (Question != null && __isset.question) {
        field.Name = "question";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Question);
        oprot.WriteFieldEnd();
      }
      if (__isset.question_icon) {
        field.Name = "question_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Question_icon);
        oprot.WriteFieldEnd();
      }
      if (AnswerList != null && __isset.answerList) {
        field.Name = "answerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AnswerList.Count));
          foreach (Answer _iter4 in AnswerList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestionResponse(");
      __sb.Append("Question_id: ");
      __sb.Append(Question_id);
      __sb.Append(",Question: ");
      __sb.Append(Question);
      __sb.Append(",Question_icon: ");
      __sb.Append(Question_icon);
      __sb.Append(",AnswerList: ");
      // StringBuilder.Append on a List prints the list's type name, not its Answer items.
      __sb.Append(AnswerList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
