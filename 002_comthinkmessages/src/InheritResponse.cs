/*
 * Carries an inherit result: two nested GeneralInheritResponse structs (IDs 1 and 2), an I32 ratio
 * (ID 3) and a one-byte type (ID 4). For each struct field, Read creates a new
 * GeneralInheritResponse and hands it the same protocol to read its own fields before control
 * returns here. Write likewise hands the protocol to each nested struct between that field's begin
 * and end. The setters track presence in __isset, and struct fields are written only when they are
 * both marked and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class InheritResponse : Thrift.Protocol.TBase
  {
    private GeneralInheritResponse _beInheritGeneral;
    private GeneralInheritResponse _inheritGeneral;
    private int _ratio;
    private byte _type;

    public GeneralInheritResponse BeInheritGeneral
    {
      get
      {
        return _beInheritGeneral;
      }
      set
      {
        __isset.beInheritGeneral = true;
        this._beInheritGeneral = value;
      }
    }

    public GeneralInheritResponse InheritGeneral
    {
      get
      {
        return _inheritGeneral;
      }
      set
      {
        __isset.inheritGeneral = true;
        this._inheritGeneral = value;
      }
    }

    public int Ratio
    {
      get
      {
        return _ratio;
      }
      set
      {
        __isset.ratio = true;
        this._ratio = value;
      }
    }

    public byte Type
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool beInheritGeneral;
      public bool inheritGeneral;
      public bool ratio;
      public bool type;
    }

    public InheritResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends this struct's fields only; the nested structs stop their own loops inside
        // their own Read calls.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh instance replaces any earlier one, so values left over from a previous
              // read cannot leak into the nested struct.
              BeInheritGeneral = new GeneralInheritResponse();
              // The nested Read must consume the whole nested struct so that ReadFieldEnd below
              // lines up with this field.
              BeInheritGeneral.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              InheritGeneral = new GeneralInheritResponse();
              InheritGeneral.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ratio = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InheritResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Assigning null still sets the flag, so this null check is what keeps a null struct out of
      // the output; such a field is left out entirely.
      if (BeInheritGeneral != null && __isset.beInheritGeneral) {
        field.Name = "beInheritGeneral";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The nested Write produces its own struct begin, fields, stop and end inside this field's
        // begin and end.
        BeInheritGeneral.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InheritGeneral != null && __isset.inheritGeneral) {
        field.Name = "inheritGeneral";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        InheritGeneral.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Ratio has no range check here; once set, any int, including 0 or a negative value, is
      // written as given.
      if (__isset.ratio) {
        field.Name = "ratio";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ratio);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("InheritResponse(");
      __sb.Append("BeInheritGeneral: ");
      // A null nested struct prints as "<null>"; otherwise its own ToString is embedded, so the
      // output nests.
      __sb.Append(BeInheritGeneral== null ? "<null>" : BeInheritGeneral.ToString());
      __sb.Append(",InheritGeneral: ");
      __sb.Append(InheritGeneral== null ? "<null>" : InheritGeneral.ToString());
      __sb.Append(",Ratio: ");
      __sb.Append(Ratio);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
