/*
 * Carries three nested records, one ClanFightPlayerResponse and two ClanFightSeatResponse values,
 * and converts them to and from a Thrift protocol stream. Each property setter raises a matching
 * flag in __isset. Write emits only the fields that are both flagged and non-null, in ascending ID
 * order 1 to 3. Read rebuilds each nested record by passing the same protocol to that record's own
 * Read. ToString prints all three whatever their flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightPlayerMoveResponse : Thrift.Protocol.TBase
  {
    private ClanFightPlayerResponse _playerResponse;
    private ClanFightSeatResponse _sourceSeat;
    private ClanFightSeatResponse _targetSeat;

    public ClanFightPlayerResponse PlayerResponse
    {
      get
      {
        return _playerResponse;
      }
      set
      {
        // The flag is raised for any assignment, null included. Write still checks for null, so
        // assigning null has the same wire effect as never assigning.
        __isset.playerResponse = true;
        this._playerResponse = value;
      }
    }

    public ClanFightSeatResponse SourceSeat
    {
      get
      {
        return _sourceSeat;
      }
      set
      {
        __isset.sourceSeat = true;
        this._sourceSeat = value;
      }
    }

    public ClanFightSeatResponse TargetSeat
    {
      get
      {
        return _targetSeat;
      }
      set
      {
        __isset.targetSeat = true;
        this._targetSeat = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool playerResponse;
      public bool sourceSeat;
      public bool targetSeat;
    }

    public ClanFightPlayerMoveResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads field headers until the Stop marker. Fields may arrive in any order, and if an ID
      // repeats, the later value replaces the earlier one.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with an unexpected wire type is skipped rather than rejected, and that
            // property and its flag stay as they were.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh record is created and filled through the property, so the flag is raised
              // and a record that was read is written back out.
              PlayerResponse = new ClanFightPlayerResponse();
              PlayerResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              SourceSeat = new ClanFightSeatResponse();
              SourceSeat.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              TargetSeat = new ClanFightSeatResponse();
              TargetSeat.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightPlayerMoveResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every block. Each block overwrites Name, Type and ID before
      // WriteFieldBegin, so nothing carries over from an earlier field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (PlayerResponse != null && __isset.playerResponse) {
        field.Name = "playerResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        PlayerResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SourceSeat != null && __isset.sourceSeat) {
        field.Name = "sourceSeat";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        SourceSeat.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (TargetSeat != null && __isset.targetSeat) {
        field.Name = "targetSeat";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        TargetSeat.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's field loop for this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightPlayerMoveResponse(");
      __sb.Append("PlayerResponse: ");
      // A null nested record prints "<null>" instead of calling ToString on it.
      __sb.Append(PlayerResponse== null ? "<null>" : PlayerResponse.ToString());
      __sb.Append(",SourceSeat: ");
      __sb.Append(SourceSeat== null ? "<null>" : SourceSeat.ToString());
      __sb.Append(",TargetSeat: ");
      __sb.Append(TargetSeat== null ? "<null>" : TargetSeat.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
