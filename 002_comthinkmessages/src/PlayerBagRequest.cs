/*
 * Carries five optional numeric values (a byte, two 32-bit ints and two 16-bit shorts) as a Thrift
 * struct and moves them to and from a TProtocol. Each property setter raises a matching flag in
 * __isset. Write emits only the flagged fields, in field-ID order 1 to 5, and then a stop marker.
 * Read assigns through the same setters, so afterwards the flags record which fields arrived.
 * Peers match on field IDs and wire types, not on names.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerBagRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields start at zero. A zero is only sent if the matching setter ran, so __isset
    /// keeps an explicit zero distinct from an absent field.
    /// </summary>
    private byte _type;
    private int _general_id;
    private int _instance_id;
    private short _index;
    private short _num;

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Setting the flag marks the field for Write even when the value equals the default, e.g.
        // Type = 0 still emits field 1.
        __isset.type = true;
        this._type = value;
      }
    }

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

    public int Instance_id
    {
      get
      {
        return _instance_id;
      }
      set
      {
        __isset.instance_id = true;
        this._instance_id = value;
      }
    }

    public short Index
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

    public short Num
    {
      get
      {
        return _num;
      }
      set
      {
        __isset.num = true;
        this._num = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag here drops that field from the next Write while the
    /// property keeps its value. Isset is a struct, so copying it copies the flags rather than
    /// sharing them.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool general_id;
      public bool instance_id;
      public bool index;
      public bool num;
    }

    public PlayerBagRequest() {
    }

    /// <summary>
    /// Consumes fields until the Stop marker. Fields not present keep whatever value the instance
    /// already had, so reusing one object for several reads can mix old and new values.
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
            // A type check guards each known ID. If field 1 arrives as another type it is skipped,
            // leaving Type and its flag untouched.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Instance_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Index and Num are 16-bit, so only -32768 to 32767 can travel. If a peer sends field
            // 4 as I32 it is skipped and Index stays 0.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Index = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Num = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their type, so messages from a peer with extra fields still
          // parse and the stream stays aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Example: with only Type = 3 and Num = 5 set, the output is field 1 (byte 3), field 5 (i16
    /// 5), then the stop marker. A reader gets Type and Num with flags set, and the other three at
    /// 0 with flags false.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerBagRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and its Name, Type and ID are all reassigned before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.instance_id) {
        field.Name = "instance_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Instance_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.num) {
        field.Name = "num";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Num);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's loop. Without it, Read would keep consuming
      // bytes past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of __isset, so an unset field shows as 0, indistinguishable
    /// from an explicit 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerBagRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(",Instance_id: ");
      __sb.Append(Instance_id);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",Num: ");
      __sb.Append(Num);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
