/*
 * Describes one position entry with twelve optional fields of int, byte, bool and string type and
 * moves it through a Thrift protocol. Each setter flags its field in __isset; Read fills the
 * object through those setters, and Write emits only flagged fields, omitting the three strings
 * when null. The two bool fields default to false, so presence is tracked apart from value: an
 * explicit false is sent, while an untouched one is not. ToString shows all fields without regard
 * to the flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PositionResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields are declared in the same order as their wire IDs 1 to 12 used in Read and
    /// Write.
    /// </summary>
    private int _index;
    private byte _areaType;
    private int _ownerId;
    private string _name;
    private int _lvl;
    private string _signal;
    private bool _isSelf;
    private bool _isDouble;
    private int _production;
    private int _sumTime;
    private int _times;
    private string _details;

    public int Index
    {
      get
      {
        return _index;
      }
      set
      {
        __isset.index = true;
        this._index = value;
      }
    }

    public byte AreaType
    {
      get
      {
        return _areaType;
      }
      set
      {
        __isset.areaType = true;
        this._areaType = value;
      }
    }

    public int OwnerId
    {
      get
      {
        return _ownerId;
      }
      set
      {
        __isset.ownerId = true;
        this._ownerId = value;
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

    public int Lvl
    {
      get
      {
        return _lvl;
      }
      set
      {
        __isset.lvl = true;
        this._lvl = value;
      }
    }

    public string Signal
    {
      get
      {
        return _signal;
      }
      set
      {
        __isset.signal = true;
        this._signal = value;
      }
    }

    /// <summary>
    /// Assigning false still marks the field present, so a receiver sees an explicit false rather
    /// than an absent field.
    /// </summary>
    public bool IsSelf
    {
      get
      {
        return _isSelf;
      }
      set
      {
        __isset.isSelf = true;
        this._isSelf = value;
      }
    }

    public bool IsDouble
    {
      get
      {
        return _isDouble;
      }
      set
      {
        __isset.isDouble = true;
        this._isDouble = value;
      }
    }

    public int Production
    {
      get
      {
        return _production;
      }
      set
      {
        __isset.production = true;
        this._production = value;
      }
    }

    public int SumTime
    {
      get
      {
        return _sumTime;
      }
      set
      {
        __isset.sumTime = true;
        this._sumTime = value;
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

    public string Details
    {
      get
      {
        return _details;
      }
      set
      {
        __isset.details = true;
        this._details = value;
      }
    }


    /// <summary>
    /// Presence flags, all false on a new instance. A fresh PositionResponse therefore writes no
    /// fields, only the struct header and stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool index;
      public bool areaType;
      public bool ownerId;
      public bool name;
      public bool lvl;
      public bool signal;
      public bool isSelf;
      public bool isDouble;
      public bool production;
      public bool sumTime;
      public bool times;
      public bool details;
    }

    public PositionResponse() {
    }

    /// <summary>
    /// Reads headers until Stop. Each of IDs 1 to 12 is taken only with its expected type and is
    /// otherwise skipped, as are unknown IDs, so a sender with extra or retyped fields does not
    /// derail decoding. Fields absent from the stream keep whatever value and flag the instance
    /// already had.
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
              Index = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              AreaType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OwnerId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Lvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Signal = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Bool fields are read with ReadBool. A field 7 sent as Byte would be skipped, leaving
            // IsSelf false unless it was set before.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsSelf = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsDouble = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Production = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SumTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Times = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              Details = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every non-stop field, skipped ones included, to close the header that
        // ReadFieldBegin opened.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the header, then flagged fields in ascending ID order, then the stop marker. One
    /// TField object is changed for each field, since WriteFieldBegin uses it at once.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PositionResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      // AreaType goes out as a single Thrift byte, so the reader must expect TType.Byte for ID 2.
      if (__isset.areaType) {
        field.Name = "areaType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(AreaType);
        oprot.WriteFieldEnd();
      }
      if (__isset.ownerId) {
        field.Name = "ownerId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OwnerId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.lvl) {
        field.Name = "lvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Lvl);
        oprot.WriteFieldEnd();
      }
      // Signal, like Name and Details, is left out when null even if flagged.
      if (Signal != null && __isset.signal) {
        field.Name = "signal";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Signal);
        oprot.WriteFieldEnd();
      }
      // For example, new PositionResponse { IsSelf = false } writes field 7 with the value false.
      // A new instance whose IsSelf was never assigned writes nothing for field 7.
      if (__isset.isSelf) {
        field.Name = "isSelf";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsSelf);
        oprot.WriteFieldEnd();
      }
      if (__isset.isDouble) {
        field.Name = "isDouble";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsDouble);
        oprot.WriteFieldEnd();
      }
      if (__isset.production) {
        field.Name = "production";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Production);
        oprot.WriteFieldEnd();
      }
      if (__isset.sumTime) {
        field.Name = "sumTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SumTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.times) {
        field.Name = "times";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Times);
        oprot.WriteFieldEnd();
      }
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      // Ends the field sequence; the reader's loop breaks on this Stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all twelve values in ID order regardless of flags. Bools appear as True or False, and
    /// null strings as nothing, giving for example "PositionResponse(Index: 2,AreaType: 0,OwnerId:
    /// 0,Name: ," and so on.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PositionResponse(");
      __sb.Append("Index: ");
      __sb.Append(Index);
      __sb.Append(",AreaType: ");
      __sb.Append(AreaType);
      __sb.Append(",OwnerId: ");
      __sb.Append(OwnerId);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Lvl: ");
      __sb.Append(Lvl);
      __sb.Append(",Signal: ");
      __sb.Append(Signal);
      __sb.Append(",IsSelf: ");
      __sb.Append(IsSelf);
      __sb.Append(",IsDouble: ");
      __sb.Append(IsDouble);
      __sb.Append(",Production: ");
      __sb.Append(Production);
      __sb.Append(",SumTime: ");
      __sb.Append(SumTime);
      __sb.Append(",Times: ");
      __sb.Append(Times);
      __sb.Append(",Details: ");
      __sb.Append(Details);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
