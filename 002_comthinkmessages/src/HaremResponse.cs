/*
 * Moves a seven-field response between an object and a Thrift protocol: five 32-bit integers and
 * two strings under IDs 1 to 7. Every setter raises its own __isset flag, and Read assigns only
 * fields found on the wire with the expected type. Write sends exactly the flagged fields, and
 * leaves out the two strings when they are null. Because Read never clears fields, decoding into
 * an instance that already holds data leaves any field missing from the input at its old value and
 * flag.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class HaremResponse : Thrift.Protocol.TBase
  {
    private int _click_num;
    private int _gold;
    private int _haremID;
    private string _message;
    private string _name;
    private int _progress;
    private int _total_progress;

    public int Click_num
    {
      get
      {
        return _click_num;
      }
      set
      {
        __isset.click_num = true;
        this._click_num = value;
      }
    }

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        __isset.gold = true;
        this._gold = value;
      }
    }

    public int HaremID
    {
      get
      {
        return _haremID;
      }
      set
      {
        __isset.haremID = true;
        this._haremID = value;
      }
    }

    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public int Progress
    {
      get
      {
        return _progress;
      }
      set
      {
        __isset.progress = true;
        this._progress = value;
      }
    }

    public int Total_progress
    {
      get
      {
        return _total_progress;
      }
      set
      {
        __isset.total_progress = true;
        this._total_progress = value;
      }
    }


    /// <summary>
    /// There is one flag per field. Isset is a value type, so copying __isset out and editing the
    /// copy has no effect on this instance.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool click_num;
      public bool gold;
      public bool haremID;
      public bool message;
      public bool name;
      public bool progress;
      public bool total_progress;
    }

    public HaremResponse() {
    }

    /// <summary>
    /// Reads fields until the Stop marker and matches each by ID rather than by position, so a
    /// sender may order them freely. For example, field 7 arriving before field 1 still lands in
    /// Total_progress.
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
            // Each case checks the wire type as well as the ID: an ID 1 sent as a string is
            // skipped, and Click_num keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Click_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              HaremID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Message = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Progress = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Total_progress = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs above 7 or below 1 are skipped whole, so input from a sender with extra fields can
          // still be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in ascending ID order and ends with a Stop marker. For example, with
    /// only Gold and Name set, the output holds field 2 as I32, then field 5 as a string, then
    /// Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HaremResponse");
      oprot.WriteStructBegin(struc);
      // The same TField is refilled for every field before WriteFieldBegin, so its name, type and
      // ID must all be set each time.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.click_num) {
        field.Name = "click_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Click_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.haremID) {
        field.Name = "haremID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HaremID);
        oprot.WriteFieldEnd();
      }
      // The string fields need a null check besides the flag, since setting Message to null still
      // raises its flag.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.progress) {
        field.Name = "progress";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Progress);
        oprot.WriteFieldEnd();
      }
      // Total_progress is written on its own; the code sets no relation between it and Progress.
      if (__isset.total_progress) {
        field.Name = "total_progress";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Total_progress);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whether or not it is flagged, so unset ints show 0 and unset strings add
    /// nothing after their label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("HaremResponse(");
      __sb.Append("Click_num: ");
      __sb.Append(Click_num);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",HaremID: ");
      __sb.Append(HaremID);
      __sb.Append(",Message: ");
      __sb.Append(Message);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Progress: ");
      __sb.Append(Progress);
      __sb.Append(",Total_progress: ");
      __sb.Append(Total_progress);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
