/*
 * Holds ten optional values (eight numeric fields, one string and a nested OrdnanceDetailResponse)
 * and serialises them to and from a Thrift protocol under field IDs 1 through 10. Property setters
 * raise the matching __isset flag. Read assigns through those setters as fields arrive in any
 * order. Write walks the flags in ID order to choose what to emit. The nested object is read and
 * written by calling its own Read and Write on the same protocol, inside this struct's field 8.
 * ToString reports every value regardless of the flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExclusiveOrdnanceTrainResponse : Thrift.Protocol.TBase
  {
    private int _double_num;
    private byte _effects;
    private int _exp;
    private int _gold;
    private int _multiple;
    private byte _next_effects;
    private string _next_effects_name;
    private OrdnanceDetailResponse _ordnanceDetail;
    private int _train_num;
    private int _type;

    public int Double_num
    {
      get
      {
        return _double_num;
      }
      set
      {
        __isset.double_num = true;
        this._double_num = value;
      }
    }

    public byte Effects
    {
      get
      {
        return _effects;
      }
      set
      {
        __isset.effects = true;
        this._effects = value;
      }
    }

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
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

    public int Multiple
    {
      get
      {
        return _multiple;
      }
      set
      {
        __isset.multiple = true;
        this._multiple = value;
      }
    }

    public byte Next_effects
    {
      get
      {
        return _next_effects;
      }
      set
      {
        __isset.next_effects = true;
        this._next_effects = value;
      }
    }

    public string Next_effects_name
    {
      get
      {
        return _next_effects_name;
      }
      set
      {
        __isset.next_effects_name = true;
        this._next_effects_name = value;
      }
    }

    public OrdnanceDetailResponse OrdnanceDetail
    {
      get
      {
        return _ordnanceDetail;
      }
      set
      {
        __isset.ordnanceDetail = true;
        this._ordnanceDetail = value;
      }
    }

    public int Train_num
    {
      get
      {
        return _train_num;
      }
      set
      {
        __isset.train_num = true;
        this._train_num = value;
      }
    }

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }


    /// <summary>
    /// Write relies on these presence flags. A value assigned straight to a backing field instead
    /// of through its property stays off the wire, because its flag remains false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool double_num;
      public bool effects;
      public bool exp;
      public bool gold;
      public bool multiple;
      public bool next_effects;
      public bool next_effects_name;
      public bool ordnanceDetail;
      public bool train_num;
      public bool type;
    }

    public ExclusiveOrdnanceTrainResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order and are matched by ID, not position. A repeated ID simply
        // overwrites the earlier value.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Double_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Effects and Next_effects are accepted only as the Byte wire type. An I32 sent under
            // ID 2 or 6 is skipped, and the property stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Effects = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Multiple = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Next_effects = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_effects_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // A new OrdnanceDetailResponse reads its contents from the same protocol. This loop
            // resumes only after that call returns, so the nested read must consume exactly its
            // own struct.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              OrdnanceDetail = new OrdnanceDetailResponse();
              OrdnanceDetail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Train_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by wire type, so extra fields from another sender do not break
          // parsing.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, including skipped ones, so each ReadFieldBegin is
        // matched.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExclusiveOrdnanceTrainResponse");
      oprot.WriteStructBegin(struc);
      // A single TField is reused. Name, Type and ID are overwritten before every WriteFieldBegin,
      // so a missed assignment would carry over the previous field's values.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Numeric fields are written whenever their flag is set, even at 0. A Double_num set to 0
      // still goes out as field 1 with value 0.
      if (__isset.double_num) {
        field.Name = "double_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Double_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.effects) {
        field.Name = "effects";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Effects);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.multiple) {
        field.Name = "multiple";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Multiple);
        oprot.WriteFieldEnd();
      }
      if (__isset.next_effects) {
        field.Name = "next_effects";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Next_effects);
        oprot.WriteFieldEnd();
      }
      // Reference fields also need a non-null value. Setting Next_effects_name or OrdnanceDetail
      // to null raises the flag but writes nothing.
      if (Next_effects_name != null && __isset.next_effects_name) {
        field.Name = "next_effects_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_effects_name);
        oprot.WriteFieldEnd();
      }
      if (OrdnanceDetail != null && __isset.ordnanceDetail) {
        field.Name = "ordnanceDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        // The nested object writes its contents to the same protocol between this field's begin
        // and end calls.
        OrdnanceDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.train_num) {
        field.Name = "train_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Train_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      // Fields go out in ascending ID order, 1 to 10, followed by the Stop marker that ends the
      // reader's loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExclusiveOrdnanceTrainResponse(");
      __sb.Append("Double_num: ");
      __sb.Append(Double_num);
      __sb.Append(",Effects: ");
      __sb.Append(Effects);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Multiple: ");
      __sb.Append(Multiple);
      __sb.Append(",Next_effects: ");
      __sb.Append(Next_effects);
      __sb.Append(",Next_effects_name: ");
      __sb.Append(Next_effects_name);
      __sb.Append(",OrdnanceDetail: ");
      // Only the nested object needs a null check here, because ToString is called on it; the
      // string and the numbers are appended directly.
      __sb.Append(OrdnanceDetail== null ? "<null>" : OrdnanceDetail.ToString());
      __sb.Append(",Train_num: ");
      __sb.Append(Train_num);
      __sb.Append(",Type: ");
      // Unset numeric values print as 0, so the output does not show which fields were actually
      // present.
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
