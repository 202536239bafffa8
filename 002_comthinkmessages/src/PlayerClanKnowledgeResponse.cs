/*
 * Carries a list of ClanKnowledgeResponse structs (field 1) and a 32-bit int (field 2) through a
 * Thrift TProtocol. Setters raise __isset flags. Write sends each flagged value, the list only if
 * it is also non-null, and ends with a stop marker. Read fills the list by delegating each element
 * to ClanKnowledgeResponse.Read and sets the int directly, leaving flags that show which fields
 * arrived.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerClanKnowledgeResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<ClanKnowledgeResponse> _clanKnowledgeResponseList;
    /// <summary>
    /// Defaults to 0, and is only sent once the setter has run, even if it was assigned 0.
    /// </summary>
    private int _speedUseTime;

    public System.Collections.Generic.List<ClanKnowledgeResponse> ClanKnowledgeResponseList
    {
      get
      {
        return _clanKnowledgeResponseList;
      }
      set
      {
        // Flags the list even for null or empty values; Write's null check decides whether it is
        // actually sent.
        __isset.clanKnowledgeResponseList = true;
        this._clanKnowledgeResponseList = value;
      }
    }

    public int SpeedUseTime
    {
      get
      {
        return _speedUseTime;
      }
      set
      {
        __isset.speedUseTime = true;
        this._speedUseTime = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clanKnowledgeResponseList;
      public bool speedUseTime;
    }

    public PlayerClanKnowledgeResponse() {
    }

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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each received field 1 starts a fresh list, discarding any entries from an
                // earlier read.
                ClanKnowledgeResponseList = new System.Collections.Generic.List<ClanKnowledgeResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop bound comes from the list header. With a header of 0 the list ends up
                // empty but still flagged.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanKnowledgeResponse _elem3;
                  _elem3 = new ClanKnowledgeResponse();
                  _elem3.Read(iprot);
                  ClanKnowledgeResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SpeedUseTime = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerClanKnowledgeResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Needs both the flag and a non-null list. If either is missing, field 1 is left out
      // entirely.
      if (ClanKnowledgeResponseList != null && __isset.clanKnowledgeResponseList) {
        field.Name = "clanKnowledgeResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ClanKnowledgeResponseList.Count));
          foreach (ClanKnowledgeResponse _iter4 in ClanKnowledgeResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The int is independent of the list and can be sent alone: SpeedUseTime = 30 with no list
      // writes only field 2 and the stop marker.
      if (__isset.speedUseTime) {
        field.Name = "speedUseTime";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SpeedUseTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerClanKnowledgeResponse(");
      __sb.Append("ClanKnowledgeResponseList: ");
      __sb.Append(ClanKnowledgeResponseList);
      __sb.Append(",SpeedUseTime: ");
      __sb.Append(SpeedUseTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
