/*
 * Holds six optional values, including a nested list of NewCrossServerKingsFightLogResponse
 * records, and converts them to and from a Thrift protocol stream. Each property setter stores its
 * value and raises the matching flag in __isset, and Write emits a field only when that flag is
 * up. Read fills the object through the same setters, so whatever it decodes is flagged and will
 * be written back out. Each list element is handled by its own Read or Write on the same protocol,
 * so the elements sit inline inside this struct's field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace com.think.messages
{
    /// <summary>
    /// 跨服争霸赛淘汰赛赛制
    /// </summary>
  
    [Serializable]
    public class NewCrossServerFightKonckoutMatchResponse : TBase
  {

    /// <summary>
    /// Within this class these fields are written only through the properties below, which keeps
    /// each value in step with its __isset flag.
    /// </summary>
    private string _fight_name;
    private int _win_num;
    private int _fail_num;
    private string _require_num;
    private string _promoted;
    private List<NewCrossServerKingsFightLogResponse> _listFightLog;

    /// <summary>
    /// A new instance has every flag false, so Write on an untouched object emits no fields, only
    /// the stop marker. Clearing a flag by hand drops that field from the next Write without
    /// changing its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool fight_name;
      public bool win_num;
      public bool fail_num;
      public bool require_num;
      public bool promoted;
      public bool listFightLog;
    }

    public string Fight_name
    {
      get
      {
        return _fight_name;
      }
      set
      {
        // Assigning null still raises the flag, but Write leaves out a null string anyway.
        __isset.fight_name = true;
        this._fight_name = value;
      }
    }

    public int Win_num
    {
      get
      {
        return _win_num;
      }
      set
      {
        __isset.win_num = true;
        this._win_num = value;
      }
    }

    public int Fail_num
    {
      get
      {
        return _fail_num;
      }
      set
      {
        __isset.fail_num = true;
        this._fail_num = value;
      }
    }

    public string Require_num
    {
      get
      {
        return _require_num;
      }
      set
      {
        __isset.require_num = true;
        this._require_num = value;
      }
    }

    public string Promoted
    {
      get
      {
        return _promoted;
      }
      set
      {
        __isset.promoted = true;
        this._promoted = value;
      }
    }

    public List<NewCrossServerKingsFightLogResponse> ListFightLog
    {
      get
      {
        return _listFightLog;
      }
      set
      {
        __isset.listFightLog = true;
        this._listFightLog = value;
      }
    }


    /// <summary>
    /// Fields are matched by ID, in whatever order they arrive, until the stop marker. Nothing is
    /// reset first, so values missing from the stream keep what the object already held.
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
              Fight_name = iprot.ReadString();
            } else { 
              // A known ID with the wrong wire type is skipped so the stream stays aligned. For
              // example, field 2 arriving as a string leaves Win_num and its flag as they were.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Win_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fail_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Require_num = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Promoted = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 6 keeps only the
                // last. With a header count of 3 the loop reads three structs, and each element's
                // Read consumes its own struct markers before the next one begins.
                ListFightLog = new List<NewCrossServerKingsFightLogResponse>();
                Thrift.Protocol.TList _list2095 = iprot.ReadListBegin();
                for( int _i2096 = 0; _i2096 < _list2095.Count; ++_i2096)
                {
                  NewCrossServerKingsFightLogResponse _elem2097;
                  _elem2097 = new NewCrossServerKingsFightLogResponse();
                  _elem2097.Read(iprot);
                  ListFightLog.Add(_elem2097);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unrecognised IDs are skipped whole, nested containers included, so they do not break
            // decoding of the rest.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ascending ID order from 1 to 6, using one descriptor that is refilled
    /// before each WriteFieldBegin. The closing stop marker is what ends Read's loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerFightKonckoutMatchResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Fight_name != null && __isset.fight_name) {
        field.Name = "fight_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fight_name);
        oprot.WriteFieldEnd();
      }
      // Numeric fields need only the flag, so a flagged 0 is still written.
      if (__isset.win_num) {
        field.Name = "win_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Win_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.fail_num) {
        field.Name = "fail_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fail_num);
        oprot.WriteFieldEnd();
      }
      if (Require_num != null && __isset.require_num) {
        field.Name = "require_num";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Require_num);
        oprot.WriteFieldEnd();
      }
      if (Promoted != null && __isset.promoted) {
        field.Name = "promoted";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Promoted);
        oprot.WriteFieldEnd();
      }
      if (ListFightLog != null && __isset.listFightLog) {
        field.Name = "listFightLog";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header carries element type Struct and the count that Read uses as its loop bound.
          // An empty list is still written as a header with count 0.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListFightLog.Count));
          foreach (NewCrossServerKingsFightLogResponse _iter2098 in ListFightLog)
          {
            _iter2098.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appends every value regardless of __isset, so unset numbers show as 0. The list goes through
    /// its own ToString rather than element by element.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("NewCrossServerFightKonckoutMatchResponse(");
      __sb.Append("Fight_name: ");
      __sb.Append(Fight_name);
      __sb.Append(",Win_num: ");
      __sb.Append(Win_num);
      __sb.Append(",Fail_num: ");
      __sb.Append(Fail_num);
      __sb.Append(",Require_num: ");
      __sb.Append(Require_num);
      __sb.Append(",Promoted: ");
      __sb.Append(Promoted);
      __sb.Append(",ListFightLog: ");
      __sb.Append(ListFightLog);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
