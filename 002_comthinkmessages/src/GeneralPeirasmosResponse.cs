/*
 * Describes a Peirasmos entry for a general, carried as Thrift field IDs 1 to 8: General_id,
 * Add_hp, Consume_feat, an IsUpgrade flag, Next_add_hp, Next_peirasmos_name, Peirasmos_id and
 * Peirasmos_name. The property setters mark each field in __isset. Read fills the fields through
 * those setters while skipping mistyped or unknown ones. Write emits flagged fields in ID order
 * and leaves out null strings. GeneralResponse holds one of these as its field 12.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class GeneralPeirasmosResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Integer fields use the I32 wire type; their default 0 is sent only after a setter has
    /// flagged them.
    /// </summary>
    private int _general_id;
    private int _add_hp;
    private int _consume_feat;
    /// <summary>
    /// The one boolean field, wire ID 4. False is both its default and a valid sent value, so only
    /// __isset.isUpgrade says whether it was provided.
    /// </summary>
    private bool _isUpgrade;
    private int _next_add_hp;
    /// <summary>
    /// The two strings, IDs 6 and 8, are null until set and are written only when non-null.
    /// </summary>
    private string _next_peirasmos_name;
    private int _peirasmos_id;
    private string _peirasmos_name;

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public int Add_hp
    {
      get
      {
        return _add_hp;
      }
      set
      {
        __isset.add_hp = true;
        this._add_hp = value;
      }
    }

    public int Consume_feat
    {
      get
      {
        return _consume_feat;
      }
      set
      {
        __isset.consume_feat = true;
        this._consume_feat = value;
      }
    }

    public bool IsUpgrade
    {
      get
      {
        return _isUpgrade;
      }
      set
      {
        __isset.isUpgrade = true;
        this._isUpgrade = value;
      }
    }

    public int Next_add_hp
    {
      get
      {
        return _next_add_hp;
      }
      set
      {
        __isset.next_add_hp = true;
        this._next_add_hp = value;
      }
    }

    public string Next_peirasmos_name
    {
      get
      {
        return _next_peirasmos_name;
      }
      set
      {
        __isset.next_peirasmos_name = true;
        this._next_peirasmos_name = value;
      }
    }

    public int Peirasmos_id
    {
      get
      {
        return _peirasmos_id;
      }
      set
      {
        __isset.peirasmos_id = true;
        this._peirasmos_id = value;
      }
    }

    public string Peirasmos_name
    {
      get
      {
        return _peirasmos_name;
      }
      set
      {
        __isset.peirasmos_name = true;
        this._peirasmos_name = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool add_hp;
      public bool consume_feat;
      public bool isUpgrade;
      public bool next_add_hp;
      public bool next_peirasmos_name;
      public bool peirasmos_id;
      public bool peirasmos_name;
    }

    public GeneralPeirasmosResponse() {
    }

    /// <summary>
    /// Decodes in place until the stop marker. Each case checks the wire type before reading, so a
    /// value under the right ID but the wrong type is skipped and its flag stays as it was.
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Add_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_feat = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // ID 4 requires the Bool wire type and is read with ReadBool, unlike the I32 fields
            // around it.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsUpgrade = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Next_add_hp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // ID 6 expects String; if field 6 is absent from the input, Next_peirasmos_name keeps
            // its earlier value, which is null on a new instance.
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_peirasmos_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Peirasmos_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Peirasmos_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 8 are skipped by type, so this reader accepts messages that carry
          // extra fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes in ID order 1 to 8 and finishes with the stop marker that ends the peer's Read loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GeneralPeirasmosResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.add_hp) {
        field.Name = "add_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Add_hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_feat) {
        field.Name = "consume_feat";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_feat);
        oprot.WriteFieldEnd();
      }
      // Written whenever flagged, even when false, so the receiver can tell an explicit false from
      // an absent field.
      if (__isset.isUpgrade) {
        field.Name = "isUpgrade";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsUpgrade);
        oprot.WriteFieldEnd();
      }
      if (__isset.next_add_hp) {
        field.Name = "next_add_hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Next_add_hp);
        oprot.WriteFieldEnd();
      }
      // The null check applies only to the two string fields; the value-typed fields need just
      // their flag.
      if (Next_peirasmos_name != null && __isset.next_peirasmos_name) {
        field.Name = "next_peirasmos_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_peirasmos_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.peirasmos_id) {
        field.Name = "peirasmos_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Peirasmos_id);
        oprot.WriteFieldEnd();
      }
      if (Peirasmos_name != null && __isset.peirasmos_name) {
        field.Name = "peirasmos_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Peirasmos_name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field regardless of its flag. Null strings add nothing after their labels, so
    /// "Next_peirasmos_name:" followed directly by a comma means null or empty.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GeneralPeirasmosResponse(");
      __sb.Append("General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Add_hp: ");
      __sb.Append(Add_hp);
      __sb.Append(",Consume_feat: ");
      __sb.Append(Consume_feat);
      __sb.Append(",IsUpgrade: ");
      __sb.Append(IsUpgrade);
      __sb.Append(",Next_add_hp: ");
      __sb.Append(Next_add_hp);
      __sb.Append(",Next_peirasmos_name: ");
      __sb.Append(Next_peirasmos_name);
      __sb.Append(",Peirasmos_id: ");
      __sb.Append(Peirasmos_id);
      __sb.Append(",Peirasmos_name: ");
      __sb.Append(Peirasmos_name);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
