/*
 * Holds a five-field record (a byte index, an integer amount, a flag, a name string and an integer
 * icon) with Thrift Read and Write. Setters flag fields in __isset, Read fills the object through
 * those setters, and Write emits only flagged fields, so presence survives a round trip.
 */
namespace com.think.messages {

  [System.Serializable]
  public class OrdnanceBusinessmanResponse : Thrift.Protocol.TBase
  {
    private byte _index;
    private int _money;
    private bool _isLight;
    private string _name;
    private int _icon;

    /// <summary>
    /// One flag per field. The setters raise the flags, and nothing in this class clears them.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool index;
      public bool money;
      public bool isLight;
      public bool name;
      public bool icon;
    }

    public byte Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }

    public int Money {
      get {
        return _money;
      }
      set {
        __isset.money = true;
        this._money = value;
      }
    }

    /// <summary>
    /// Setting false still raises the flag, so Write sends an explicit false instead of omitting
    /// the field. This is how a sent false differs from one that was never set.
    /// </summary>
    public bool IsLight {
      get {
        return _isLight;
      }
      set {
        __isset.isLight = true;
        this._isLight = value;
      }
    }

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
      }
    }

    public int Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    /// <summary>
    /// Reads until Stop. A field with the wrong wire type or an unknown ID is skipped, and fields
    /// not present keep their previous values and flags.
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Index = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Money = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsLight = iprot.ReadBool();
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
              Icon = iprot.ReadI32();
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
    /// Writes the flagged fields in order from ID 1 to ID 5, then Stop; a Name that is flagged but
    /// null is omitted. For example, with Index = 2 and IsLight = true set, the output is field 1
    /// (Byte 2), then field 3 (Bool true), then Stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OrdnanceBusinessmanResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.money) {
        field.Name = "money";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Money);
        oprot.WriteFieldEnd();
      }
      if (__isset.isLight) {
        field.Name = "isLight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsLight);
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
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All five values are printed regardless of their flags, and a null Name prints nothing after
    /// its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("OrdnanceBusinessmanResponse(");
      __sb.Append("Index: ");
      __sb.Append(Index);
      __sb.Append(",Money: ");
      __sb.Append(Money);
      __sb.Append(",IsLight: ");
      __sb.Append(IsLight);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
