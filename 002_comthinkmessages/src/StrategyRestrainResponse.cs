/*
 * Carries a strategy group name and an int icon value across a Thrift protocol. Setters raise the
 * __isset flags, and Read fills fields 1 and 2 through those setters until the Stop marker. Write
 * sends only the flagged fields, then Stop.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class StrategyRestrainResponse : Thrift.Protocol.TBase
  {
    private string _strategy_group_name;
    private int _icon;

    public string Strategy_group_name
    {
      get
      {
        return _strategy_group_name;
      }
      set
      {
        __isset.strategy_group_name = true;
        this._strategy_group_name = value;
      }
    }

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool strategy_group_name;
      public bool icon;
    }

    public StrategyRestrainResponse() {
    }

    /// <summary>
    /// Field 1 is accepted only as String and field 2 only as I32. Any other ID or type is skipped
    /// so the reader stays in step with the stream.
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
              Strategy_group_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StrategyRestrainResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The name needs both a non-null value and its flag to be written. Assigning null raises the
      // flag yet leaves field 1 out, while an empty string is still written.
      if (Strategy_group_name != null && __isset.strategy_group_name) {
        field.Name = "strategy_group_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Strategy_group_name);
        oprot.WriteFieldEnd();
      }
      // Icon depends on the flag alone, so Icon = 0 is sent when it was assigned and omitted when
      // it was never set.
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values without checking the flags. A null name appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("StrategyRestrainResponse(");
      __sb.Append("Strategy_group_name: ");
      __sb.Append(Strategy_group_name);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
