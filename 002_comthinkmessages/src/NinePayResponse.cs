/*
 * Defines the reply to the payment request, carrying one optional string under Thrift field ID 1.
 * The setter sets the `__isset` flag. `Write` emits the field only when that flag is set and the
 * value is non-null, and `Read` skips any other field or type it meets.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.think.messages
{
  [Serializable]
  public class NinePayResponse : TBase
  {
    /// <summary>
    /// Null until assigned or read.
    /// </summary>
    private string _cooOrderSerial;

    public string CooOrderSerial
    {
      get
      {
        return this._cooOrderSerial;
      }
      set
      {
        this.__isset.cooOrderSerial = true;
        this._cooOrderSerial = value;
      }
    }

    public NinePayResponse.Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool cooOrderSerial;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField tfield = iprot.ReadFieldBegin();
        // A Stop-type field header ends the struct.
        if (tfield.Type == TType.Stop)
          break;
        switch (tfield.ID)
        {
          case 1:
            if (tfield.Type == TType.String)
            {
              this.CooOrderSerial = iprot.ReadString();
              break;
            }
            else
            {
              // A field 1 with a non-string type is skipped, and the current value and flag are
              // kept.
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          default:
            TProtocolUtil.Skip(iprot, tfield.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("NinePayResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null value is left out even if its flag was set by assigning null.
      if (this.CooOrderSerial != null && this.__isset.cooOrderSerial)
      {
        field.Name = "cooOrderSerial";
        field.Type = TType.String;
        field.ID = (short) 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.CooOrderSerial);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder stringBuilder = new StringBuilder("NinePayResponse(");
      stringBuilder.Append("CooOrderSerial: ");
      stringBuilder.Append(this.CooOrderSerial);
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }
  }
}
