/*
 * Describes the players on both sides of a clan-fight point: a 16-bit point ID plus separate
 * attacking and defending player lists, exchanged over Thrift as fields 1 to 3. Read rebuilds each
 * list from its header count and reads every player with that player type's own Read. Write
 * mirrors this with a Struct-typed list header followed by each element's Write. Presence flags in
 * __isset are set by the setters, and lists are written only when they are both flagged and
 * non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanfightPointInsideResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// A short, sent as I16, so values above 32767 cannot be stored, unlike the int TargetPointId
    /// of ClanfightPointInsideAddPlayerResponse.
    /// </summary>
    private short _targetPointId;
    private System.Collections.Generic.List<ClanFightPlayerResponse> _attackPlayerList;
    private System.Collections.Generic.List<ClanFightPlayerResponse> _defendPlayerList;

    public short TargetPointId
    {
      get
      {
        return _targetPointId;
      }
      set
      {
        __isset.targetPointId = true;
        this._targetPointId = value;
      }
    }

    public System.Collections.Generic.List<ClanFightPlayerResponse> AttackPlayerList
    {
      get
      {
        return _attackPlayerList;
      }
      set
      {
        __isset.attackPlayerList = true;
        this._attackPlayerList = value;
      }
    }

    public System.Collections.Generic.List<ClanFightPlayerResponse> DefendPlayerList
    {
      get
      {
        return _defendPlayerList;
      }
      set
      {
        __isset.defendPlayerList = true;
        this._defendPlayerList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool targetPointId;
      public bool attackPlayerList;
      public bool defendPlayerList;
    }

    public ClanfightPointInsideResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I16) {
              // Only I16 is accepted here; a peer that sends field 1 as I32 has it skipped,
              // leaving TargetPointId at its previous value and flag.
              TargetPointId = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each list is rebuilt from scratch when its field arrives. An empty list on the
                // wire gives an empty, flagged list, whereas a missing field leaves the property
                // null on a fresh instance.
                AttackPlayerList = new System.Collections.Generic.List<ClanFightPlayerResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ClanFightPlayerResponse _elem3;
                  _elem3 = new ClanFightPlayerResponse();
                  _elem3.Read(iprot);
                  AttackPlayerList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Defenders go through the same sequence under field 3; the two lists are
                // independent and may differ in length.
                DefendPlayerList = new System.Collections.Generic.List<ClanFightPlayerResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ClanFightPlayerResponse _elem6;
                  _elem6 = new ClanFightPlayerResponse();
                  _elem6.Read(iprot);
                  DefendPlayerList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanfightPointInsideResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.targetPointId) {
        field.Name = "targetPointId";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(TargetPointId);
        oprot.WriteFieldEnd();
      }
      // An empty flagged list is still written, as a header with count 0, so the receiver gets an
      // empty list rather than an absent field.
      if (AttackPlayerList != null && __isset.attackPlayerList) {
        field.Name = "attackPlayerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken before iterating, and changing the list during the foreach would
          // make its enumerator throw. Each player must be non-null, since its Write is called
          // directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AttackPlayerList.Count));
          foreach (ClanFightPlayerResponse _iter7 in AttackPlayerList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (DefendPlayerList != null && __isset.defendPlayerList) {
        field.Name = "defendPlayerList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DefendPlayerList.Count));
          foreach (ClanFightPlayerResponse _iter8 in DefendPlayerList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanfightPointInsideResponse(");
      __sb.Append("TargetPointId: ");
      __sb.Append(TargetPointId);
      __sb.Append(",AttackPlayerList: ");
      // The lists are appended as objects, so their type names appear in the text rather than the
      // players they contain.
      __sb.Append(AttackPlayerList);
      __sb.Append(",DefendPlayerList: ");
      __sb.Append(DefendPlayerList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
