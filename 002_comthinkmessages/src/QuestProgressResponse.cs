/*
 * Carries one quest progress record as a Thrift struct with seven optional fields. Every property
 * setter records in __isset that its field was given a value. Write emits only the flagged fields.
 * Read fills fields through those same setters, so a decoded message reports exactly the fields
 * that arrived. Field IDs 1 to 7 and their wire types are the contract both sides must share, and
 * Read matches by ID rather than by position. ToString prints all seven values, set or not.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class QuestProgressResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields start at zero or null, so only __isset tells an unsent value from one
    /// that was sent as zero.
    /// </summary>
    private int _type;
    private int _questID;
    private byte _questType;
    private byte _questState;
    private string _questTargetProgressDesc;
    private int _times;
    private int _neendGold;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        // The flag is set even when the value is 0, so an explicit zero is still sent by Write.
        __isset.type = true;
        this._type = value;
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

    public string QuestTargetProgressDesc
    {
      get
      {
        return _questTargetProgressDesc;
      }
      set
      {
        __isset.questTargetProgressDesc = true;
        this._questTargetProgressDesc = value;
      }
    }

    public int Times
    {
      get
      {
        return _times;
      }
      set
      {
        __isset.times = true;
        this._times = value;
      }
    }

    public int NeendGold
    {
      get
      {
        return _neendGold;
      }
      set
      {
        __isset.neendGold = true;
        this._neendGold = value;
      }
    }


    /// <summary>
    /// This is a public struct field rather than a property, so a caller can clear one flag in
    /// place, e.g. msg.__isset.times = false, to keep Times out of the next Write while the value
    /// stays readable.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool questID;
      public bool questType;
      public bool questState;
      public bool questTargetProgressDesc;
      public bool times;
      public bool neendGold;
    }

    public QuestProgressResponse() {
    }

    /// <summary>
    /// Read does not reset fields or flags first. Decoding into a reused instance keeps any value
    /// the incoming message omits, together with its set flag, and a field that repeats in the
    /// stream ends with its last value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker is the loop's only exit, so a stream that lacks it runs until the
        // protocol itself fails.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field with a matching ID but a different wire type, e.g. ID 1 sent as a string, is
            // skipped whole, and Type keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              QuestID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              QuestState = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTargetProgressDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeendGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so a message from a peer with extra fields still decodes.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ID order, each only if flagged. For example, a new instance with only
    /// NeendGold = 50 writes field 7 as I32 50, then the stop marker, and nothing else.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("QuestProgressResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and each block sets Name, Type and ID, so nothing
      // carries over from the field before.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.questID) {
        field.Name = "questID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(QuestID);
        oprot.WriteFieldEnd();
      }
      if (__isset.questType) {
        field.Name = "questType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestType);
        oprot.WriteFieldEnd();
      }
      if (__isset.questState) {
        field.Name = "questState";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(QuestState);
        oprot.WriteFieldEnd();
      }
      // Strings need both a flag and a non-null value: assigning null marks the field set, but the
      // field is still left out here.
      if (QuestTargetProgressDesc != null && __isset.questTargetProgressDesc) {
        field.Name = "questTargetProgressDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTargetProgressDesc);
        oprot.WriteFieldEnd();
      }
      if (__isset.times) {
        field.Name = "times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Times);
        oprot.WriteFieldEnd();
      }
      if (__isset.neendGold) {
        field.Name = "neendGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeendGold);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's field loop on the other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of __isset. An unsent int shows as 0, and a null description
    /// shows as nothing between its label and the closing text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("QuestProgressResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",QuestID: ");
      __sb.Append(QuestID);
      __sb.Append(",QuestType: ");
      __sb.Append(QuestType);
      __sb.Append(",QuestState: ");
      __sb.Append(QuestState);
      __sb.Append(",QuestTargetProgressDesc: ");
      __sb.Append(QuestTargetProgressDesc);
      __sb.Append(",Times: ");
      __sb.Append(Times);
      __sb.Append(",NeendGold: ");
      __sb.Append(NeendGold);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
