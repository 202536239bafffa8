/*
 * Defines the request message for a payment call: eleven typed values keyed by Thrift field IDs 1
 * to 11, which can be converted to and from a Thrift protocol stream. Each property setter records
 * in the public `__isset` struct that its value was assigned. `Write` consults those flags to
 * decide which fields go on the wire, and `Read` fills fields through the same setters, so
 * anything read back is also marked as set. `ToString` renders every field for logging, whether or
 * not it was set.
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
  public class NinePayRequest : TBase
  {
    /// <summary>
    /// String fields stay null until assigned. `Write` omits a null string even when its flag is
    /// set.
    /// </summary>
    private string _productId;
    private string _productName;
    private string _consumeStreamId;
    private string _cooOrderSerial;
    /// <summary>
    /// Numeric fields default to 0 or 0.0. A value that was never assigned and an explicit zero
    /// differ only in the matching `__isset` flag.
    /// </summary>
    private int _uin;
    private string _goodsID;
    private string _goodsInfo;
    private int _goodsCount;
    private double _originalMoney;
    private double _orderMoney;
    private string _note;

    public string ProductId
    {
      get
      {
        return this._productId;
      }
      set
      {
        // Any assignment marks the field as set, including assigning null or the same value again.
        // No code in this class clears a flag once it is set.
        this.__isset.productId = true;
        this._productId = value;
      }
    }

    public string ProductName
    {
      get
      {
        return this._productName;
      }
      set
      {
        this.__isset.productName = true;
        this._productName = value;
      }
    }

    public string ConsumeStreamId
    {
      get
      {
        return this._consumeStreamId;
      }
      set
      {
        this.__isset.consumeStreamId = true;
        this._consumeStreamId = value;
      }
    }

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

    /// <summary>
    /// Because `Write` checks only the flag for this field, assigning 0 still sends field 5 with
    /// value 0. Leaving it unassigned omits field 5 entirely.
    /// </summary>
    public int Uin
    {
      get
      {
        return this._uin;
      }
      set
      {
        this.__isset.uin = true;
        this._uin = value;
      }
    }

    public string GoodsID
    {
      get
      {
        return this._goodsID;
      }
      set
      {
        this.__isset.goodsID = true;
        this._goodsID = value;
      }
    }

    public string GoodsInfo
    {
      get
      {
        return this._goodsInfo;
      }
      set
      {
        this.__isset.goodsInfo = true;
        this._goodsInfo = value;
      }
    }

    public int GoodsCount
    {
      get
      {
        return this._goodsCount;
      }
      set
      {
        this.__isset.goodsCount = true;
        this._goodsCount = value;
      }
    }

    public double OriginalMoney
    {
      get
      {
        return this._originalMoney;
      }
      set
      {
        this.__isset.originalMoney = true;
        this._originalMoney = value;
      }
    }

    public double OrderMoney
    {
      get
      {
        return this._orderMoney;
      }
      set
      {
        this.__isset.orderMoney = true;
        this._orderMoney = value;
      }
    }

    public string Note
    {
      get
      {
        return this._note;
      }
      set
      {
        this.__isset.note = true;
        this._note = value;
      }
    }

    /// <summary>
    /// Holds one public flag per field. Callers may clear a flag directly to leave that field out
    /// of the next `Write` without touching the stored value.
    /// </summary>
    public NinePayRequest.Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool productId;
      public bool productName;
      public bool consumeStreamId;
      public bool cooOrderSerial;
      public bool uin;
      public bool goodsID;
      public bool goodsInfo;
      public bool goodsCount;
      public bool originalMoney;
      public bool orderMoney;
      public bool note;
    }

    /// <summary>
    /// Expects the protocol to be positioned at the start of a struct. The loop keeps reading field
    /// headers until the Stop marker. Fields that are absent from the input keep whatever values
    /// and flags this instance already had, so reusing an instance can mix old and new data.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField tfield = iprot.ReadFieldBegin();
        // The Stop type ends the field list. Without this check the loop would keep reading past
        // the struct.
        if (tfield.Type == TType.Stop)
          break;
        // Fields are matched by numeric ID, not by name, so they may arrive in any order. Each
        // accepted value is assigned through its property, which also sets its flag.
        switch (tfield.ID)
        {
          case 1:
            if (tfield.Type == TType.String)
            {
              this.ProductId = iprot.ReadString();
              break;
            }
            else
            {
              // If the wire type differs from the expected one, the value is skipped and the field
              // is left untouched. For example, field 5 sent as a string leaves `Uin` and
              // `__isset.uin` as they were.
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 2:
            if (tfield.Type == TType.String)
            {
              this.ProductName = iprot.ReadString();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 3:
            if (tfield.Type == TType.String)
            {
              this.ConsumeStreamId = iprot.ReadString();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 4:
            if (tfield.Type == TType.String)
            {
              this.CooOrderSerial = iprot.ReadString();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 5:
            if (tfield.Type == TType.I32)
            {
              this.Uin = iprot.ReadI32();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 6:
            if (tfield.Type == TType.String)
            {
              this.GoodsID = iprot.ReadString();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 7:
            if (tfield.Type == TType.String)
            {
              this.GoodsInfo = iprot.ReadString();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 8:
            if (tfield.Type == TType.I32)
            {
              this.GoodsCount = iprot.ReadI32();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 9:
            if (tfield.Type == TType.Double)
            {
              this.OriginalMoney = iprot.ReadDouble();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 10:
            if (tfield.Type == TType.Double)
            {
              this.OrderMoney = iprot.ReadDouble();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          case 11:
            if (tfield.Type == TType.String)
            {
              this.Note = iprot.ReadString();
              break;
            }
            else
            {
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            }
          // Field IDs outside 1 to 11 are skipped. A sender with extra fields can still be parsed.
          default:
            TProtocolUtil.Skip(iprot, tfield.Type);
            break;
        }
        // Each field read is closed with `ReadFieldEnd`, matching the `ReadFieldBegin` above. This
        // keeps protocols that track nesting in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending ID order, only for values that were assigned. For example, after
    /// setting only `ProductId = "p"` and `Uin = 0`, the output is field 1, then field 5, then the
    /// stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("NinePayRequest");
      oprot.WriteStructBegin(struc);
      // A single `TField` instance is reused. Every block overwrites its `Name`, `Type` and `ID`
      // before calling `WriteFieldBegin`, so each block must set all three.
      TField field = new TField();
      // String fields need both a non-null value and a set flag.
      if (this.ProductId != null && this.__isset.productId)
      {
        field.Name = "productId";
        field.Type = TType.String;
        field.ID = (short) 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.ProductId);
        oprot.WriteFieldEnd();
      }
      if (this.ProductName != null && this.__isset.productName)
      {
        field.Name = "productName";
        field.Type = TType.String;
        field.ID = (short) 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.ProductName);
        oprot.WriteFieldEnd();
      }
      if (this.ConsumeStreamId != null && this.__isset.consumeStreamId)
      {
        field.Name = "consumeStreamId";
        field.Type = TType.String;
        field.ID = (short) 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.ConsumeStreamId);
        oprot.WriteFieldEnd();
      }
      if (this.CooOrderSerial != null && this.__isset.cooOrderSerial)
      {
        field.Name = "cooOrderSerial";
        field.Type = TType.String;
        field.ID = (short) 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.CooOrderSerial);
        oprot.WriteFieldEnd();
      }
      // Value-type fields are gated by their flag alone, since they cannot be null.
      if (this.__isset.uin)
      {
        field.Name = "uin";
        field.Type = TType.I32;
        field.ID = (short) 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(this.Uin);
        oprot.WriteFieldEnd();
      }
      if (this.GoodsID != null && this.__isset.goodsID)
      {
        field.Name = "goodsID";
        field.Type = TType.String;
        field.ID = (short) 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.GoodsID);
        oprot.WriteFieldEnd();
      }
      if (this.GoodsInfo != null && this.__isset.goodsInfo)
      {
        field.Name = "goodsInfo";
        field.Type = TType.String;
        field.ID = (short) 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.GoodsInfo);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.goodsCount)
      {
        field.Name = "goodsCount";
        field.Type = TType.I32;
        field.ID = (short) 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(this.GoodsCount);
        oprot.WriteFieldEnd();
      }
      // Doubles are written as Thrift Double, the type `Read` expects for IDs 9 and 10.
      if (this.__isset.originalMoney)
      {
        field.Name = "originalMoney";
        field.Type = TType.Double;
        field.ID = (short) 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(this.OriginalMoney);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.orderMoney)
      {
        field.Name = "orderMoney";
        field.Type = TType.Double;
        field.ID = (short) 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(this.OrderMoney);
        oprot.WriteFieldEnd();
      }
      if (this.Note != null && this.__isset.note)
      {
        field.Name = "note";
        field.Type = TType.String;
        field.ID = (short) 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.Note);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what terminates the `Read` loop on the receiving side. Omitting it
      // would make the reader consume whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field regardless of `__isset`. A null string appends nothing, and unassigned
    /// numbers appear as 0.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("NinePayRequest(");
      sb.Append("ProductId: ");
      sb.Append(this.ProductId);
      sb.Append(",ProductName: ");
      sb.Append(this.ProductName);
      sb.Append(",ConsumeStreamId: ");
      sb.Append(this.ConsumeStreamId);
      sb.Append(",CooOrderSerial: ");
      sb.Append(this.CooOrderSerial);
      sb.Append(",Uin: ");
      sb.Append(this.Uin);
      sb.Append(",GoodsID: ");
      sb.Append(this.GoodsID);
      sb.Append(",GoodsInfo: ");
      sb.Append(this.GoodsInfo);
      sb.Append(",GoodsCount: ");
      sb.Append(this.GoodsCount);
      sb.Append(",OriginalMoney: ");
      sb.Append(this.OriginalMoney);
      sb.Append(",OrderMoney: ");
      sb.Append(this.OrderMoney);
      sb.Append(",Note: ");
      sb.Append(this.Note);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
