/*
 * Defines a message wrapping a list of `OprationResponse` structs under Thrift field ID 1. `Read`
 * builds a new list and has each element read itself from the same protocol in order. `Write`
 * emits the element count followed by each element's own `Write` output. As in the other messages,
 * the setter marks `__isset`, and `Write` sends the field only when the flag is set and the list
 * is non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.think.messages
{
  [Serializable]
  public class OprationListResponse : TBase
  {
    private List<OprationResponse> _oprationResponseList;

    public List<OprationResponse> OprationResponseList
    {
      get
      {
        return this._oprationResponseList;
      }
      set
      {
        this.__isset.oprationResponseList = true;
        this._oprationResponseList = value;
      }
    }

    public OprationListResponse.Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool oprationResponseList;
    }

    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField tfield = iprot.ReadFieldBegin();
        if (tfield.Type == TType.Stop)
          break;
        switch (tfield.ID)
        {
          case 1:
            if (tfield.Type == TType.List)
            {
              // A fresh list replaces any existing one before elements are read, so earlier
              // contents are discarded. Assigning through the property sets the flag, even when
              // the incoming list has zero elements.
              this.OprationResponseList = new List<OprationResponse>();
              TList tlist = iprot.ReadListBegin();
              // The element count comes from the list header. Each `OprationResponse.Read` call
              // consumes exactly one element from the stream, so the elements must be read in
              // order.
              for (int index = 0; index < tlist.Count; ++index)
              {
                OprationResponse oprationResponse2 = new OprationResponse();
                oprationResponse2.Read(iprot);
                this.OprationResponseList.Add(oprationResponse2);
              }
              iprot.ReadListEnd();
              break;
            }
            else
            {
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
      TStruct struc = new TStruct("OprationListResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (this.OprationResponseList != null && this.__isset.oprationResponseList)
      {
        field.Name = "oprationResponseList";
        field.Type = TType.List;
        field.ID = (short) 1;
        oprot.WriteFieldBegin(field);
        // The header declares element type Struct and the current count. For example, a list of 3
        // writes a count of 3 followed by three struct bodies. The list must not change while it
        // is being written.
        oprot.WriteListBegin(new TList(TType.Struct, this.OprationResponseList.Count));
        foreach (OprationResponse oprationResponse in this.OprationResponseList)
          oprationResponse.Write(oprot);
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder stringBuilder = new StringBuilder("OprationListResponse(");
      stringBuilder.Append("OprationResponseList: ");
      // Appends the list object itself. For `List<T>` this yields its type name, not the elements.
      stringBuilder.Append((object) this.OprationResponseList);
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }
  }
}
