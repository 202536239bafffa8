/*
 * Carries five 32-bit integers as a Thrift struct under field IDs 1 to 5. All five are value
 * types, so __isset alone decides presence. Each setter raises its flag, and Read raises flags for
 * arriving fields through those same setters. Write sends only the flagged fields, in ID order. On
 * read, unknown IDs and mismatched wire types are skipped.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightResultResponse : Thrift.Protocol.TBase
  {
    private int _type;
    private int _harm;
    private int _money;
    private int _prestige;
    private int _forcesTime;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Setting 0 still flags the field, so a caller can send an explicit zero. A field never
        // assigned is left out of the message, and a reader then sees 0 with its flag false.
        __isset.type = true;
        this._type = value;
      }
    }

    public int Harm
    {
      get
      {
        return _harm;
      }
      set
      {
        __isset.harm = true;
        this._harm = value;
      }
    }

    public int Money
    {
      get
      {
        return _money;
      }
      set
      {
        __isset.money = true;
        this._money = value;
      }
    }

    public int Prestige
    {
      get
      {
        return _prestige;
      }
      set
      {
        __isset.prestige = true;
        this._prestige = value;
      }
    }

    public int ForcesTime
    {
      get
      {
        return _forcesTime;
      }
      set
      {
        __isset.forcesTime = true;
        this._forcesTime = value;
      }
    }


    /// <summary>
    /// Only the setters raise these flags. To drop a value that was already assigned from Write,
    /// clear its flag here directly.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool harm;
      public bool money;
      public bool prestige;
      public bool forcesTime;
    }

    public BossFightResultResponse() {
    }

    /// <summary>
    /// Each field lands in the case for its ID. For example, a stream holding ID 3 as I32 500 and
    /// then stop sets Money to 500 and raises only the money flag.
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
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Harm = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Prestige = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ForcesTime = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 5 are skipped whole, whatever their type, so input with extra fields
          // is still readable.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightResultResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused, so every block sets Name, Type and ID before writing. A new block
      // must do the same.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.harm) {
        field.Name = "harm";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Harm);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.prestige) {
        field.Name = "prestige";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Prestige);
        oprot.WriteFieldEnd();
      }
      // The field is sent only when flagged. Otherwise a reader leaves ForcesTime at its current
      // value, with its flag unchanged.
      if (__isset.forcesTime) {
        field.Name = "forcesTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ForcesTime);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct. Read's loop, here and in any enclosing reader, relies on
      // it to know where these fields end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All five values are printed whether or not they are flagged, so a field that would not be
    /// sent shows as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightResultResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Harm: ");
      __sb.Append(Harm);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",Prestige: ");
      __sb.Append(Prestige);
      __sb.Append(",ForcesTime: ");
      __sb.Append(ForcesTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
