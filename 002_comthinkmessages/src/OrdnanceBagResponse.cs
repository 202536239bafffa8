/*
 * Carries one record of nine optional fields, including a nested struct and a byte-to-bool map,
 * and converts it to and from a Thrift protocol stream. Property setters flag each assigned field
 * in __isset. Read assigns through those setters and hands field 8 to OrdnanceDetailResponse's own
 * Read on the same protocol. Write emits only flagged fields and skips flagged reference fields
 * that are null. Field 5 travels as a 16-bit integer and field 6 as a single byte.
 */
namespace com.think.messages {

  [System.Serializable]
  public class OrdnanceBagResponse : Thrift.Protocol.TBase
  {
    private int _instanceId;
    private int _userId;
    private int _generalId;
    private int _ordnanceId;
    private short _index;
    private byte _containerType;
    private int _exp;
    private OrdnanceDetailResponse _ordnanceDetail;
    private System.Collections.Generic.Dictionary<byte, bool> _ordnanceBusinessman;

    /// <summary>
    /// One presence flag per field. Only the setters raise a flag, nothing in this class clears
    /// one, and Write relies on the flags to decide what to send.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool instanceId;
      public bool userId;
      public bool generalId;
      public bool ordnanceId;
      public bool index;
      public bool containerType;
      public bool exp;
      public bool ordnanceDetail;
      public bool ordnanceBusinessman;
    }

    public int InstanceId {
      get {
        return _instanceId;
      }
      set {
        __isset.instanceId = true;
        this._instanceId = value;
      }
    }

    public int UserId {
      get {
        return _userId;
      }
      set {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public int GeneralId {
      get {
        return _generalId;
      }
      set {
        __isset.generalId = true;
        this._generalId = value;
      }
    }

    public int OrdnanceId {
      get {
        return _ordnanceId;
      }
      set {
        __isset.ordnanceId = true;
        this._ordnanceId = value;
      }
    }

    public short Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }

    public byte ContainerType {
      get {
        return _containerType;
      }
      set {
        __isset.containerType = true;
        this._containerType = value;
      }
    }

    public int Exp {
      get {
        return _exp;
      }
      set {
        __isset.exp = true;
        this._exp = value;
      }
    }

    /// <summary>
    /// Replacing the object raises the flag, but changes made inside the nested object do not touch
    /// it. The reference is stored as given, so the caller and this object share the same instance.
    /// </summary>
    public OrdnanceDetailResponse OrdnanceDetail {
      get {
        return _ordnanceDetail;
      }
      set {
        __isset.ordnanceDetail = true;
        this._ordnanceDetail = value;
      }
    }

    /// <summary>
    /// The dictionary is stored by reference, so entries the caller adds later are also written.
    /// Setting null raises the flag, but Write then omits the field.
    /// </summary>
    public System.Collections.Generic.Dictionary<byte, bool> OrdnanceBusinessman {
      get {
        return _ordnanceBusinessman;
      }
      set {
        __isset.ordnanceBusinessman = true;
        this._ordnanceBusinessman = value;
      }
    }

    /// <summary>
    /// Uses the same loop as the other messages. Stop ends it, and mismatched types and unknown IDs
    /// are skipped so the next header lines up. Fields absent from the stream keep their earlier
    /// values and flags.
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
              InstanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              UserId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GeneralId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OrdnanceId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Index = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ContainerType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh nested object is created for each occurrence and reads itself from the
              // same protocol up to its own Stop. The outer loop then resumes at the next outer
              // field header.
              OrdnanceDetail = new OrdnanceDetailResponse();
              OrdnanceDetail.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier one, even when the incoming map is empty.
                // The header's Count decides how many key-value pairs are read next.
                OrdnanceBusinessman = new System.Collections.Generic.Dictionary<byte, bool>();
                Thrift.Protocol.TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  byte _key6;
                  bool _val7;
                  _key6 = iprot.ReadByte();
                  _val7 = iprot.ReadBool();
                  // The indexer, unlike Add, lets a repeated key overwrite rather than throw. For
                  // example, the pairs (3, true) then (3, false) leave a single entry 3 -> false,
                  // so the final Count can be lower than the header's count.
                  OrdnanceBusinessman[_key6] = _val7;
                }
                iprot.ReadMapEnd();
              }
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

    /// <summary>
    /// Writes the flagged fields in order from ID 1 to ID 9, then Stop. For example, with
    /// InstanceId = 7 and Index = 2 set, the output is field 1 (I32 7), then field 5 (I16 2), then
    /// Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OrdnanceBagResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.instanceId) {
        field.Name = "instanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.userId) {
        field.Name = "userId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UserId);
        oprot.WriteFieldEnd();
      }
      if (__isset.generalId) {
        field.Name = "generalId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GeneralId);
        oprot.WriteFieldEnd();
      }
      if (__isset.ordnanceId) {
        field.Name = "ordnanceId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OrdnanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.containerType) {
        field.Name = "containerType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ContainerType);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (OrdnanceDetail != null && __isset.ordnanceDetail) {
        field.Name = "ordnanceDetail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        // The nested struct writes its own begin, fields, Stop and end inside this field's
        // begin/end pair.
        OrdnanceDetail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (OrdnanceBusinessman != null && __isset.ordnanceBusinessman) {
        field.Name = "ordnanceBusinessman";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The header declares key type Byte, value type Bool and the entry count in advance, so
          // the loop must write exactly Count pairs. If the dictionary changes during the foreach,
          // the enumeration throws.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.Byte, Thrift.Protocol.TType.Bool, OrdnanceBusinessman.Count));
          foreach (byte _iter8 in OrdnanceBusinessman.Keys)
          {
            oprot.WriteByte(_iter8);
            oprot.WriteBool(OrdnanceBusinessman[_iter8]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OrdnanceBagResponse(");
      __sb.Append("InstanceId: ");
      __sb.Append(InstanceId);
      __sb.Append(",UserId: ");
      __sb.Append(UserId);
      __sb.Append(",GeneralId: ");
      __sb.Append(GeneralId);
      __sb.Append(",OrdnanceId: ");
      __sb.Append(OrdnanceId);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",ContainerType: ");
      __sb.Append(ContainerType);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",OrdnanceDetail: ");
      // The nested object is printed through its own ToString, and <null> is shown when it is
      // absent.
      __sb.Append(OrdnanceDetail== null ? "<null>" : OrdnanceDetail.ToString());
      __sb.Append(",OrdnanceBusinessman: ");
      // Append receives the dictionary as an object and prints its ToString, which for Dictionary
      // is the type name rather than its entries. A null map appends nothing.
      __sb.Append(OrdnanceBusinessman);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
