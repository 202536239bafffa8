/*
 * Describes one entry of the list in EquipWashBaseResponse: four integer values, a byte index and
 * a reference value string, read from and written to a Thrift protocol as fields 1 to 6. The
 * owning response creates one instance per list element and calls its Read on the shared protocol,
 * so this Read must consume exactly its own struct up to Stop. Setters flag presence in __isset.
 * Write sends only flagged fields, in ID order, and drops a null string.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipWashTroughResponse : Thrift.Protocol.TBase
  {
    private int _attributeIndex;
    private int _color;
    private int _curValue;
    private int _effect;
    /// <summary>
    /// Index is a byte, so it holds 0 to 255 and is sent with the Byte wire type rather than I32
    /// like the other numbers.
    /// </summary>
    private byte _index;
    /// <summary>
    /// The only reference field. It is stored as text while the others are numbers, and Write omits
    /// it when it is null.
    /// </summary>
    private string _referenceValue;

    public int AttributeIndex
    {
      get
      {
        return _attributeIndex;
      }
      set
      {
        __isset.attributeIndex = true;
        this._attributeIndex = value;
      }
    }

    public int Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }

    public int CurValue
    {
      get
      {
        return _curValue;
      }
      set
      {
        __isset.curValue = true;
        this._curValue = value;
      }
    }

    public int Effect
    {
      get
      {
        return _effect;
      }
      set
      {
        __isset.effect = true;
        this._effect = value;
      }
    }

    public byte Index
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

    public string ReferenceValue
    {
      get
      {
        return _referenceValue;
      }
      set
      {
        __isset.referenceValue = true;
        this._referenceValue = value;
      }
    }


    /// <summary>
    /// Flags start false on construction, and neither Read nor Write clears them. Isset is a
    /// struct, so copying it copies the flags as values, and edits to a copy do not reach this
    /// object.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool attributeIndex;
      public bool color;
      public bool curValue;
      public bool effect;
      public bool index;
      public bool referenceValue;
    }

    public EquipWashTroughResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the loop. Before it, fields may arrive in any order, and the switch routes
        // each one by ID.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              AttributeIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Color = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurValue = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Effect = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Field 5 must arrive typed Byte. An I32 value of, say, 7 would be skipped, leaving
            // Index at 0 and its flag false.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Index = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Read through the setter, so an empty string sent on the wire still marks
            // referenceValue as present.
            if (field.Type == Thrift.Protocol.TType.String) {
              ReferenceValue = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipWashTroughResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, and each branch sets all three of its properties before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.attributeIndex) {
        field.Name = "attributeIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AttributeIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.color) {
        field.Name = "color";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      if (__isset.curValue) {
        field.Name = "curValue";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.effect) {
        field.Name = "effect";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Effect);
        oprot.WriteFieldEnd();
      }
      // Like the int fields, Index is a value type, so a flagged 0 is still written.
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (ReferenceValue != null && __isset.referenceValue) {
        field.Name = "referenceValue";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ReferenceValue);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Formats every stored value, including unset ones, so an unset Color prints 0 and a null
    /// ReferenceValue leaves nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipWashTroughResponse(");
      __sb.Append("AttributeIndex: ");
      __sb.Append(AttributeIndex);
      __sb.Append(",Color: ");
      __sb.Append(Color);
      __sb.Append(",CurValue: ");
      __sb.Append(CurValue);
      __sb.Append(",Effect: ");
      __sb.Append(Effect);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",ReferenceValue: ");
      __sb.Append(ReferenceValue);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
