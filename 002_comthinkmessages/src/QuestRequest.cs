/*
 * Encodes a quest request with three optional fields, two bytes and an int, as a Thrift struct.
 * Setters flag each field in __isset, and Write sends the flagged fields in ID order. Read decodes
 * by field ID through the same setters and skips anything with an unknown ID or an unexpected wire
 * type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestRequest : Thrift.Protocol.TBase
  {
    private byte _type;
    private byte _questType;
    private int _questID;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Assigning any value, including 0, marks the field for sending.
        __isset.type = true;
        this._type = value;
      }
    }

    public byte QuestType
    {
      get
      {
        return _questType;
      }
      set
      {
        __isset.questType = true;
        this._questType = value;
      }
    }

    public int QuestID
    {
      get
      {
        return _questID;
      }
      set
      {
        __isset.questID = true;
        this._questID = value;
      }
    }


    /// <summary>
    /// Clearing a flag here, e.g. req.__isset.questType = false, keeps the field out of Write while
    /// its value stays readable.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool questType;
      public bool questID;
    }

    public QuestRequest() {
    }

    /// <summary>
    /// Nothing is reset before the loop, so fields the incoming stream omits keep their prior
    /// values. An ID that repeats leaves its later value.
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
            // Type must arrive as a Byte. If the same ID is sent as I32, it is skipped, and Type
            // keeps its old value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestID = iprot.ReadI32();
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

    /// <summary>
    /// Example: with only QuestID = 7 set, the output holds field 3 as I32 7 and the stop marker. A
    /// reader then sees Type and QuestType as 0 with their flags false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.questType) {
        field.Name = "questType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestType);
        oprot.WriteFieldEnd();
      }
      if (__isset.questID) {
        field.Name = "questID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all three values whether they were set or not.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",QuestType: ");
      __sb.Append(QuestType);
      __sb.Append(",QuestID: ");
      __sb.Append(QuestID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
