/*
 * Holds one ranking entry and reads and writes it as a Thrift struct: a string under ID 1, an int
 * under ID 2 and a double under ID 3. BossFightResponse keeps a list of these and calls Read and
 * Write on each element in turn, so this encoding sits nested inside that message. Setters raise
 * __isset flags that Write checks, and Read assigns through the setters, so decoded fields are
 * flagged as well.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightRankingResponse : Thrift.Protocol.TBase
  {
    private string _name;
    private int _harm;
    private double _harm_percent;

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

    public double Harm_percent
    {
      get
      {
        return _harm_percent;
      }
      set
      {
        __isset.harm_percent = true;
        this._harm_percent = value;
      }
    }


    /// <summary>
    /// Harm and Harm_percent are value types, so their flag alone decides whether they are sent,
    /// even when they hold 0 or 0.0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool name;
      public bool harm;
      public bool harm_percent;
    }

    public BossFightRankingResponse() {
    }

    /// <summary>
    /// When BossFightResponse reads its list, this runs once per element. It must stop exactly at
    /// this struct's stop marker so the protocol is left at the next element.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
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
            // The value is taken only when the wire type is Double. An I32 sent under ID 3 is
            // skipped, and Harm_percent keeps its previous value.
            if (field.Type == Thrift.Protocol.TType.Double) {
              Harm_percent = iprot.ReadDouble();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightRankingResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Name is written only when it is both non-null and flagged.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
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
      if (__isset.harm_percent) {
        field.Name = "harm_percent";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Harm_percent);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightRankingResponse(");
      __sb.Append("Name: ");
      __sb.Append(Name);
      __sb.Append(",Harm: ");
      __sb.Append(Harm);
      __sb.Append(",Harm_percent: ");
      __sb.Append(Harm_percent);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
