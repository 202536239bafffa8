/*
 * Describes one entry as a Thrift struct of seven members under IDs 1 to 7: three strings, three
 * ints and one byte. Each setter marks its __isset flag. Write sends a value-type member whenever
 * it is flagged and a string only when it is flagged and non-null, in ID order. Read restores
 * members by ID through the same setters. ActiveDegreeResponse holds a list of these and reads and
 * writes each one through these methods.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ActiveMsgResponse : Thrift.Protocol.TBase
  {
    private string _active_name;
    private string _progressDesc;
    private int _activeDegree;
    private int _state;
    private int _icon;
    private byte _cdType;
    private string _questTarget;

    public string Active_name
    {
      get
      {
        return _active_name;
      }
      set
      {
        __isset.active_name = true;
        this._active_name = value;
      }
    }

    public string ProgressDesc
    {
      get
      {
        return _progressDesc;
      }
      set
      {
        __isset.progressDesc = true;
        this._progressDesc = value;
      }
    }

    public int ActiveDegree
    {
      get
      {
        return _activeDegree;
      }
      set
      {
        __isset.activeDegree = true;
        this._activeDegree = value;
      }
    }

    /// <summary>
    /// State is read and written as a plain int, and this class gives its values no meaning of its
    /// own.
    /// </summary>
    public int State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public byte CdType
    {
      get
      {
        return _cdType;
      }
      set
      {
        __isset.cdType = true;
        this._cdType = value;
      }
    }

    public string QuestTarget
    {
      get
      {
        return _questTarget;
      }
      set
      {
        __isset.questTarget = true;
        this._questTarget = value;
      }
    }


    /// <summary>
    /// There is one flag per member, all defaulting to false, so a freshly built instance writes
    /// nothing but the Stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool active_name;
      public bool progressDesc;
      public bool activeDegree;
      public bool state;
      public bool icon;
      public bool cdType;
      public bool questTarget;
    }

    public ActiveMsgResponse() {
    }

    /// <summary>
    /// Read consumes from the struct's start to its matching end, so inside a list loop it leaves
    /// the stream at the next element.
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
        // Each case checks the wire type before reading. For example, ID 3 arriving as a string is
        // skipped, leaving ActiveDegree and its flag as they were.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Active_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              ProgressDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ActiveDegree = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // CdType is the only byte member, so ID 6 is read only when the wire type is Byte; an
          // I32 there would be skipped.
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              CdType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              QuestTarget = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a peer that sends fields beyond ID 7 does not break
          // this reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ActiveMsgResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Strings need both tests: a string set to null is flagged yet left out, and one never set
      // is left out by its flag.
      if (Active_name != null && __isset.active_name) {
        field.Name = "active_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Active_name);
        oprot.WriteFieldEnd();
      }
      if (ProgressDesc != null && __isset.progressDesc) {
        field.Name = "progressDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ProgressDesc);
        oprot.WriteFieldEnd();
      }
      // Ints need only the flag: ActiveDegree set to 0 is sent as 0, while an unset one is not
      // sent at all.
      if (__isset.activeDegree) {
        field.Name = "activeDegree";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ActiveDegree);
        oprot.WriteFieldEnd();
      }
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      // The byte is written with WriteByte to match the Byte type that Read expects under ID 6.
      if (__isset.cdType) {
        field.Name = "cdType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(CdType);
        oprot.WriteFieldEnd();
      }
      if (QuestTarget != null && __isset.questTarget) {
        field.Name = "questTarget";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestTarget);
        oprot.WriteFieldEnd();
      }
      // Fields are written in ID order 1 to 7, but Read accepts them in any order because it
      // dispatches by ID.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every member whether or not it was set, so unset ints show 0 and unset strings show
    /// nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ActiveMsgResponse(");
      __sb.Append("Active_name: ");
      __sb.Append(Active_name);
      __sb.Append(",ProgressDesc: ");
      __sb.Append(ProgressDesc);
      __sb.Append(",ActiveDegree: ");
      __sb.Append(ActiveDegree);
      __sb.Append(",State: ");
      __sb.Append(State);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",CdType: ");
      __sb.Append(CdType);
      __sb.Append(",QuestTarget: ");
      __sb.Append(QuestTarget);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
