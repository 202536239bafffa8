/*
 * Describes one condition entry (an integer state, a 64-bit number and two strings) as a Thrift
 * struct that ArmyAdviserResponse holds in a list. Each property setter flags its field in
 * __isset. Write sends fields 1 to 4 in order when they are flagged, and strings only when they
 * are also non-null. Read checks each incoming field's ID and wire type before assigning it
 * through the setters. Because the struct is read and written as a nested element, its Stop marker
 * is what separates one list element from the next.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ArmyAdviserConditionResponse : Thrift.Protocol.TBase
  {
    private int _state;
    private long _number;
    private string _name;
    private string _findMap;

    public int State
    {
      get
      {
        return _state;
      }
      set
      {
        __isset.state = true;
        this._state = value;
      }
    }

    public long Number
    {
      get
      {
        return _number;
      }
      set
      {
        __isset.number = true;
        this._number = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public string FindMap
    {
      get
      {
        return _findMap;
      }
      set
      {
        __isset.findMap = true;
        this._findMap = value;
      }
    }


    /// <summary>
    /// Write reads these per-field flags, never the values, to decide whether the numeric fields go
    /// out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool state;
      public bool number;
      public bool name;
      public bool findMap;
    }

    public ArmyAdviserConditionResponse() {
    }

    /// <summary>
    /// ArmyAdviserResponse.Read calls this once per list element. It starts at ReadStructBegin and
    /// returns after ReadStructEnd, which leaves the protocol at the next element.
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
              State = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // An I32 arriving under ID 2 is not widened. It is skipped, and Number keeps its
            // previous value.
            if (field.Type == Thrift.Protocol.TType.I64) {
              Number = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              FindMap = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ArmyAdviserConditionResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.state) {
        field.Name = "state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      // Only the flag is checked for numbers, so Number = 0 is still written.
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Number);
        oprot.WriteFieldEnd();
      }
      // A Name that is flagged but null is left out. A new instance on the reading side then keeps
      // Name null and unflagged.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (FindMap != null && __isset.findMap) {
        field.Name = "findMap";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FindMap);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Number prints as its full 64-bit decimal. Strings print raw, and a null one prints as
    /// nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ArmyAdviserConditionResponse(");
      __sb.Append("State: ");
      __sb.Append(State);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",FindMap: ");
      __sb.Append(FindMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
