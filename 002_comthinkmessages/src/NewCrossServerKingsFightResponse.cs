/*
 * Holds seven optional values, two of them lists of nested structs, and converts them to and from
 * a Thrift protocol stream. Property setters raise per-field flags in __isset. Write emits a field
 * only when its flag is set, and for the two lists and the string only when the value is also
 * non-null. Read assigns through the same setters, so decoded fields come back flagged. Elements
 * of HonorPlayerList and ListTrophy are read and written by their own Read and Write on the shared
 * protocol, so they sit inline inside this struct's fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace com.think.messages
{
    /// <summary>
    /// 跨服争霸赛信息
    /// </summary>
  
    [Serializable]
    public class NewCrossServerKingsFightResponse : TBase
  {

    /// <summary>
    /// Within this class these are written only through the properties, keeping each in step with
    /// its flag.
    /// </summary>
    private int _active_state;
    private bool _isApply;
    private List<NewCrossServerKingsHonorPlayerResponse> _honorPlayerList;
    private List<NewCrossServerKingsTrophyResponse> _listTrophy;
    private int _surplusSupportNum;
    private long _taoTaiTime;
    private string _activeDesc;

    /// <summary>
    /// A new instance has all seven flags false and serialises to just the stop marker.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool active_state;
      public bool isApply;
      public bool honorPlayerList;
      public bool listTrophy;
      public bool surplusSupportNum;
      public bool taoTaiTime;
      public bool activeDesc;
    }

    public int Active_state
    {
      get
      {
        return _active_state;
      }
      set
      {
        __isset.active_state = true;
        this._active_state = value;
      }
    }

    public bool IsApply
    {
      get
      {
        return _isApply;
      }
      set
      {
        // Setting IsApply to false still raises the flag, so false is sent rather than omitted.
        __isset.isApply = true;
        this._isApply = value;
      }
    }

    public List<NewCrossServerKingsHonorPlayerResponse> HonorPlayerList
    {
      get
      {
        return _honorPlayerList;
      }
      set
      {
        // Assigning null flags the list as present, but Write still omits it.
        __isset.honorPlayerList = true;
        this._honorPlayerList = value;
      }
    }

    public List<NewCrossServerKingsTrophyResponse> ListTrophy
    {
      get
      {
        return _listTrophy;
      }
      set
      {
        __isset.listTrophy = true;
        this._listTrophy = value;
      }
    }

    public int SurplusSupportNum
    {
      get
      {
        return _surplusSupportNum;
      }
      set
      {
        __isset.surplusSupportNum = true;
        this._surplusSupportNum = value;
      }
    }

    public long TaoTaiTime
    {
      get
      {
        return _taoTaiTime;
      }
      set
      {
        __isset.taoTaiTime = true;
        this._taoTaiTime = value;
      }
    }

    public string ActiveDesc
    {
      get
      {
        return _activeDesc;
      }
      set
      {
        __isset.activeDesc = true;
        this._activeDesc = value;
      }
    }


    /// <summary>
    /// Dispatches on field ID until the stop marker, so field order on the wire does not matter.
    /// Nothing is cleared first, so fields missing from the stream keep earlier values.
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
              Active_state = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Only a Bool tag is accepted under ID 2. An I32 or Byte carrying 0 or 1 is skipped,
              // and IsApply stays as it was.
              IsApply = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each list field builds a fresh list, replacing any earlier one. The header count
                // bounds the loop, so a count of 2 reads two
                // NewCrossServerKingsHonorPlayerResponse structs in turn, and each element's Read
                // consumes its own framing before the next one starts.
                HonorPlayerList = new List<NewCrossServerKingsHonorPlayerResponse>();
                Thrift.Protocol.TList _list2089 = iprot.ReadListBegin();
                for( int _i2090 = 0; _i2090 < _list2089.Count; ++_i2090)
                {
                  NewCrossServerKingsHonorPlayerResponse _elem2091;
                  _elem2091 = new NewCrossServerKingsHonorPlayerResponse();
                  _elem2091.Read(iprot);
                  HonorPlayerList.Add(_elem2091);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Follows the same pattern as field 3 with a different element type. The two lists
                // are independent, so one may be present without the other.
                ListTrophy = new List<NewCrossServerKingsTrophyResponse>();
                Thrift.Protocol.TList _list2092 = iprot.ReadListBegin();
                for( int _i2093 = 0; _i2093 < _list2092.Count; ++_i2093)
                {
                  NewCrossServerKingsTrophyResponse _elem2094;
                  _elem2094 = new NewCrossServerKingsTrophyResponse();
                  _elem2094.Read(iprot);
                  ListTrophy.Add(_elem2094);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SurplusSupportNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I64) {
              // TaoTaiTime must carry an I64 tag; anything else is skipped.
              TaoTaiTime = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              ActiveDesc = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, so they do not disturb the fields after them.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits flagged fields in ascending ID order 1 to 7 with one reused descriptor, ending with
    /// the stop marker that terminates Read's loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.active_state) {
        field.Name = "active_state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Active_state);
        oprot.WriteFieldEnd();
      }
      if (__isset.isApply) {
        field.Name = "isApply";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsApply);
        oprot.WriteFieldEnd();
      }
      if (HonorPlayerList != null && __isset.honorPlayerList) {
        field.Name = "honorPlayerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct and the list count. With 0 elements only the header is
          // written, which Read turns back into an empty, flagged list.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, HonorPlayerList.Count));
          foreach (NewCrossServerKingsHonorPlayerResponse _iter2095 in HonorPlayerList)
          {
            _iter2095.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ListTrophy != null && __isset.listTrophy) {
        field.Name = "listTrophy";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListTrophy.Count));
          foreach (NewCrossServerKingsTrophyResponse _iter2096 in ListTrophy)
          {
            _iter2096.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Numeric fields depend only on their flag, so a flagged count of 0 is still sent.
      if (__isset.surplusSupportNum) {
        field.Name = "surplusSupportNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SurplusSupportNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.taoTaiTime) {
        field.Name = "taoTaiTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TaoTaiTime);
        oprot.WriteFieldEnd();
      }
      if (ActiveDesc != null && __isset.activeDesc) {
        field.Name = "activeDesc";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ActiveDesc);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of flags. Both lists go through their own ToString rather than
    /// element by element, and IsApply appears as True or False.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("NewCrossServerKingsFightResponse(");
      __sb.Append("Active_state: ");
      __sb.Append(Active_state);
      __sb.Append(",IsApply: ");
      __sb.Append(IsApply);
      __sb.Append(",HonorPlayerList: ");
      __sb.Append(HonorPlayerList);
      __sb.Append(",ListTrophy: ");
      __sb.Append(ListTrophy);
      __sb.Append(",SurplusSupportNum: ");
      __sb.Append(SurplusSupportNum);
      __sb.Append(",TaoTaiTime: ");
      __sb.Append(TaoTaiTime);
      __sb.Append(",ActiveDesc: ");
      __sb.Append(ActiveDesc);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
