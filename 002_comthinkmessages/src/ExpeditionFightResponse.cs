/*
 * Holds the numeric results of one expedition fight entry (effect, harm, hp, issue, a signals
 * string and a user id) and moves them through a Thrift protocol stream. Every property setter
 * raises a matching flag in __isset. Write consults those flags to decide which of field IDs 1 to
 * 6 to emit, and Read fills properties through the setters so decoded fields come back flagged. A
 * field absent from the stream keeps whatever value and flag the object already had.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExpeditionFightResponse : Thrift.Protocol.TBase
  {
    private int _effect;
    private int _harm;
    private int _hp;
    private int _issue;
    private string _signals;
    private int _user_id;

    public int Effect
    {
      get
      {
        return _effect;
      }
      set
      {
        // Assigning through the property is what marks the field for Write; writing _effect
        // directly would leave it out of the output.
        __isset.effect = true;
        this._effect = value;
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

    public int Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        __isset.hp = true;
        this._hp = value;
      }
    }

    public int Issue
    {
      get
      {
        return _issue;
      }
      set
      {
        __isset.issue = true;
        this._issue = value;
      }
    }

    public string Signals
    {
      get
      {
        return _signals;
      }
      set
      {
        __isset.signals = true;
        this._signals = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }


    /// <summary>
    /// Because Isset is a struct, every flag starts false on construction and copying __isset
    /// copies all six flags by value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool effect;
      public bool harm;
      public bool hp;
      public bool issue;
      public bool signals;
      public bool user_id;
    }

    public ExpeditionFightResponse() {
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
        // Dispatch is by numeric field ID, not name; an ID whose wire type does not match the
        // expected one is skipped rather than failing the whole read.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Effect = iprot.ReadI32();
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
              Hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Issue = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Signals = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after both handled and skipped fields, keeping the protocol's
        // begin/end pairing balanced for every field read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExpeditionFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Integer fields depend only on the flag, so an explicitly assigned 0 is written, while an
      // unassigned Harm is omitted; the reader then sees Harm 0 with __isset.harm false, which is
      // how the two cases differ.
      if (__isset.effect) {
        field.Name = "effect";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Effect);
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
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.issue) {
        field.Name = "issue";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Issue);
        oprot.WriteFieldEnd();
      }
      // The string field needs a null check as well, since setting Signals to null still raises
      // its flag.
      if (Signals != null && __isset.signals) {
        field.Name = "signals";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Signals);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list that Read loops over; without it the reading loop
      // would not know where this struct's fields end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExpeditionFightResponse(");
      __sb.Append("Effect: ");
      // ToString ignores the flags, so unassigned integers print as 0 and a null Signals adds
      // nothing after its label.
      __sb.Append(Effect);
      __sb.Append(",Harm: ");
      __sb.Append(Harm);
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",Issue: ");
      __sb.Append(Issue);
      __sb.Append(",Signals: ");
      __sb.Append(Signals);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
