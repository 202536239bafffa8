/*
 * Holds a quest notification, made of an int id, two byte-typed values, a name and an int icon
 * value, and moves it to and from the Thrift wire format. Setters raise the matching __isset flag,
 * and Read fills the object through them. Write sends only flagged fields, and also skips
 * QuestName when it is null. Field IDs 1 to 5 and their wire types must agree between Read and
 * Write.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestNotifyResponse : Thrift.Protocol.TBase
  {
    private int _questID;
    /// <summary>
    /// QuestType and QuestState are bytes, so each holds 0 to 255 and is read and written as a
    /// Thrift Byte.
    /// </summary>
    private byte _questType;
    private byte _questState;
    private string _questName;
    private int _questIcon;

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

    public byte QuestState
    {
      get
      {
        return _questState;
      }
      set
      {
        __isset.questState = true;
        this._questState = value;
      }
    }

    public string QuestName
    {
      get
      {
        return _questName;
      }
      set
      {
        __isset.questName = true;
        // Assigning null raises the flag, but Write still drops field 4 because it also tests for
        // null.
        this._questName = value;
      }
    }

    public int QuestIcon
    {
      get
      {
        return _questIcon;
      }
      set
      {
        __isset.questIcon = true;
        this._questIcon = value;
      }
    }


    /// <summary>
    /// This is a public field, so a flag can be cleared in place. Clearing questIcon, for example,
    /// makes Write omit field 5 even though QuestIcon keeps its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool questID;
      public bool questType;
      public bool questState;
      public bool questName;
      public bool questIcon;
    }

    public QuestNotifyResponse() {
    }

    /// <summary>
    /// Reads fields in any order until Stop. Fields not on the wire keep their previous values and
    /// flags, so a reused instance can carry them over.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 is taken only when its wire type is Byte. Any other type is skipped, leaving
            // QuestType at 0 with its flag false.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestState = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestIcon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by type, so later fields still line up.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ID order through one reused TField, whose Name, Type and ID are all
    /// reset in each block, then ends with Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestNotifyResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.questID) {
        field.Name = "questID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestID);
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
      if (__isset.questState) {
        field.Name = "questState";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestState);
        oprot.WriteFieldEnd();
      }
      if (QuestName != null && __isset.questName) {
        field.Name = "questName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestName);
        oprot.WriteFieldEnd();
      }
      if (__isset.questIcon) {
        field.Name = "questIcon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestIcon);
        oprot.WriteFieldEnd();
      }
      // Without the Stop marker, the peer's Read loop would not find the end of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property regardless of its flag, so unset values show as 0 or empty text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestNotifyResponse(");
      __sb.Append("QuestID: ");
      __sb.Append(QuestID);
      __sb.Append(",QuestType: ");
      __sb.Append(QuestType);
      __sb.Append(",QuestState: ");
      __sb.Append(QuestState);
      __sb.Append(",QuestName: ");
      __sb.Append(QuestName);
      __sb.Append(",QuestIcon: ");
      __sb.Append(QuestIcon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
