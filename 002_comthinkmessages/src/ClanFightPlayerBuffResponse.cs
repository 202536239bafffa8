/*
 * Describes one buff entry with eleven int and string fields and serializes it over a Thrift
 * protocol. ClanFightPlayerBuffListResponse reads and writes it as a list element. Property
 * setters flag each assigned field in __isset. Write emits IDs 1 to 11 in order: ints on the flag
 * alone, strings only when flagged and non-null, then a stop marker. Read loops over field headers
 * until that stop marker, matches by ID and wire type, and skips anything else. This lets it sit
 * inside a list without disturbing the outer reader.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPlayerBuffResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Defaults are 0 and null. Without the matching flag, a 0 here cannot be told apart from a
    /// value never received.
    /// </summary>
    private int _icon;
    private string _buffName;
    private int _remainingTime;
    private int _re_type;
    private int _id;
    private string _detail;
    private int _energy;
    private int _consume_num;
    private int _consume_type;
    private int _maxTime;
    private string _occupy_detail;

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        // Setting a flag is one-way in this class. Only a caller writing to __isset directly can
        // clear one.
        __isset.icon = true;
        this._icon = value;
      }
    }

    public string BuffName
    {
      get
      {
        return _buffName;
      }
      set
      {
        __isset.buffName = true;
        this._buffName = value;
      }
    }

    public int RemainingTime
    {
      get
      {
        return _remainingTime;
      }
      set
      {
        __isset.remainingTime = true;
        this._remainingTime = value;
      }
    }

    public int Re_type
    {
      get
      {
        return _re_type;
      }
      set
      {
        __isset.re_type = true;
        this._re_type = value;
      }
    }

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Detail
    {
      get
      {
        return _detail;
      }
      set
      {
        __isset.detail = true;
        this._detail = value;
      }
    }

    public int Energy
    {
      get
      {
        return _energy;
      }
      set
      {
        __isset.energy = true;
        this._energy = value;
      }
    }

    public int Consume_num
    {
      get
      {
        return _consume_num;
      }
      set
      {
        __isset.consume_num = true;
        this._consume_num = value;
      }
    }

    public int Consume_type
    {
      get
      {
        return _consume_type;
      }
      set
      {
        __isset.consume_type = true;
        this._consume_type = value;
      }
    }

    public int MaxTime
    {
      get
      {
        return _maxTime;
      }
      set
      {
        __isset.maxTime = true;
        this._maxTime = value;
      }
    }

    public string Occupy_detail
    {
      get
      {
        return _occupy_detail;
      }
      set
      {
        __isset.occupy_detail = true;
        this._occupy_detail = value;
      }
    }


    /// <summary>
    /// A struct, so a new instance starts with every flag false, and Write then sends nothing but
    /// the stop marker.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool icon;
      public bool buffName;
      public bool remainingTime;
      public bool re_type;
      public bool id;
      public bool detail;
      public bool energy;
      public bool consume_num;
      public bool consume_type;
      public bool maxTime;
      public bool occupy_detail;
    }

    public ClanFightPlayerBuffResponse() {
    }

    /// <summary>
    /// Inside a list, this must consume everything up to its own stop marker, or the next element
    /// would start mid-struct. Values of fields absent from the stream are not reset.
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
          // IDs map one-to-one to properties, from 1 for Icon to 11 for Occupy_detail. Any
          // renumbering here has to match the ID used in Write.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Strings are accepted only with the String wire type. An I32 under ID 2 is skipped,
            // and BuffName keeps its earlier value and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              BuffName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RemainingTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Re_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Detail follows the same rule under ID 6: a non-string type is skipped.
            if (field.Type == Thrift.Protocol.TType.String) {
              Detail = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Energy = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            // Occupy_detail is the last known ID. It is read only as a string.
            if (field.Type == Thrift.Protocol.TType.String) {
              Occupy_detail = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any ID outside 1 to 11 lands here and is skipped by type, so extra fields from a
          // sender do not stop the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Pairs with ReadFieldBegin for every non-stop field, including skipped ones.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Output follows ID order 1 to 11, whatever order the properties were assigned in.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPlayerBuffResponse");
      oprot.WriteStructBegin(struc);
      // Reused for every field. Each block overwrites Name, Type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Ints use the flag alone. Icon assigned 0 is written, while an unassigned Icon is omitted.
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      // Assigning BuffName = null raises the flag, but this null check still leaves field 2 out,
      // so a reader keeps its own BuffName unchanged.
      if (BuffName != null && __isset.buffName) {
        field.Name = "buffName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BuffName);
        oprot.WriteFieldEnd();
      }
      if (__isset.remainingTime) {
        field.Name = "remainingTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RemainingTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.re_type) {
        field.Name = "re_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Re_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // Detail follows the same flag-plus-non-null rule as BuffName.
      if (Detail != null && __isset.detail) {
        field.Name = "detail";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Detail);
        oprot.WriteFieldEnd();
      }
      if (__isset.energy) {
        field.Name = "energy";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Energy);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_num) {
        field.Name = "consume_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_type) {
        field.Name = "consume_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_type);
        oprot.WriteFieldEnd();
      }
      // No int field has a range check, so negative values are sent unchanged, and MaxTime is not
      // compared with RemainingTime.
      if (__isset.maxTime) {
        field.Name = "maxTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxTime);
        oprot.WriteFieldEnd();
      }
      // Field 11 is the last field before the stop marker and uses the same flag-plus-non-null
      // rule as fields 2 and 6.
      if (Occupy_detail != null && __isset.occupy_detail) {
        field.Name = "occupy_detail";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Occupy_detail);
        oprot.WriteFieldEnd();
      }
      // Ends this struct's fields. Inside a list, the next element's struct begins right after.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows every field in ID order, whether flagged or not.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPlayerBuffResponse(");
      __sb.Append("Icon: ");
      __sb.Append(Icon);
      __sb.Append(",BuffName: ");
      // A null string appends nothing, so an unset BuffName leaves an empty gap after its label.
      __sb.Append(BuffName);
      __sb.Append(",RemainingTime: ");
      __sb.Append(RemainingTime);
      __sb.Append(",Re_type: ");
      __sb.Append(Re_type);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(",Detail: ");
      __sb.Append(Detail);
      __sb.Append(",Energy: ");
      __sb.Append(Energy);
      __sb.Append(",Consume_num: ");
      __sb.Append(Consume_num);
      __sb.Append(",Consume_type: ");
      __sb.Append(Consume_type);
      __sb.Append(",MaxTime: ");
      __sb.Append(MaxTime);
      __sb.Append(",Occupy_detail: ");
      __sb.Append(Occupy_detail);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
