/*
 * Holds a request of five optional scalar values and a list of longs, and converts it to and from
 * a Thrift protocol stream. Each property setter raises a flag in __isset. Write emits only
 * flagged fields, and FightPlayerList must also be non-null. Read decodes through the same
 * setters, so a decoded object can be written back with the same set of fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace com.think.messages
{
    /// <summary>
    /// 跨服争霸赛Request
    /// </summary>
  
    [Serializable]
    public class NewCrossServerKingsFightRequest : TBase
  {

    /// <summary>
    /// User_id and User_id2 are separate fields with different widths: I32 under ID 2 and I64 under
    /// ID 3. Either, both or neither may be set.
    /// </summary>
    private byte _type;
    private int _user_id;
    private long _user_id2;
    private int _fight_id;
    private int _war_zone;
    private List<long> _fightPlayerList;

    /// <summary>
    /// All six flags start false, so a request that sets nothing serialises to an empty struct.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type;
      public bool user_id;
      public bool user_id2;
      public bool fight_id;
      public bool war_zone;
      public bool fightPlayerList;
    }

    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public long User_id2
    {
      get
      {
        return _user_id2;
      }
      set
      {
        __isset.user_id2 = true;
        this._user_id2 = value;
      }
    }

    public int Fight_id
    {
      get
      {
        return _fight_id;
      }
      set
      {
        __isset.fight_id = true;
        this._fight_id = value;
      }
    }

    public int War_zone
    {
      get
      {
        return _war_zone;
      }
      set
      {
        __isset.war_zone = true;
        this._war_zone = value;
      }
    }

    public List<long> FightPlayerList
    {
      get
      {
        return _fightPlayerList;
      }
      set
      {
        // Assigning null flags the list as present, but Write skips it because of its null check.
        __isset.fightPlayerList = true;
        this._fightPlayerList = value;
      }
    }


    /// <summary>
    /// Matches fields by ID until the stop marker. Fields the stream lacks keep their previous
    /// values and flags, because nothing is reset before the loop.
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
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I64) {
              // User_id2 requires an I64 tag; a value sent as I32 under ID 3 is skipped instead of
              // widened.
              User_id2 = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              War_zone = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each field 6 replaces the list with a new one, so a repeated field keeps only
                // the last. The header count sets how many raw I64 values follow; for example, a
                // count of 2 reads two longs, with no per-element struct markers.
                FightPlayerList = new List<long>();
                Thrift.Protocol.TList _list2093 = iprot.ReadListBegin();
                for( int _i2094 = 0; _i2094 < _list2093.Count; ++_i2094)
                {
                  long _elem2095;
                  _elem2095 = iprot.ReadI64();
                  FightPlayerList.Add(_elem2095);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole so the remaining fields still decode.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits flagged fields in ID order 1 to 6 using one reused descriptor, then the stop marker
    /// that ends Read's loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewCrossServerKingsFightRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Scalar fields depend only on their flag, so a flagged 0 is sent.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id2) {
        field.Name = "user_id2";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(User_id2);
        oprot.WriteFieldEnd();
      }
      if (__isset.fight_id) {
        field.Name = "fight_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.war_zone) {
        field.Name = "war_zone";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(War_zone);
        oprot.WriteFieldEnd();
      }
      if (FightPlayerList != null && __isset.fightPlayerList) {
        field.Name = "fightPlayerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type I64 and the count. An empty list is still sent as a
          // header with count 0, which Read turns back into an empty, flagged list.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I64, FightPlayerList.Count));
          foreach (long _iter2096 in FightPlayerList)
          {
            oprot.WriteI64(_iter2096);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows every value regardless of flags, and shows the list through its own ToString rather
    /// than its elements.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("NewCrossServerKingsFightRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_id2: ");
      __sb.Append(User_id2);
      __sb.Append(",Fight_id: ");
      __sb.Append(Fight_id);
      __sb.Append(",War_zone: ");
      __sb.Append(War_zone);
      __sb.Append(",FightPlayerList: ");
      __sb.Append(FightPlayerList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
