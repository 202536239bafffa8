/*
 * Carries a two-field request over a Thrift protocol: a one-byte collect type and an integer map
 * ID. Setters flag each field in __isset, and Write emits only flagged fields. Read assigns
 * through the setters, so a decoded request re-serialises with the same fields present.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WorldCollectRequest : Thrift.Protocol.TBase
  {
    private byte _collectType;
    private int _mapID;

    /// <summary>
    /// A C# byte, so 0 to 255, sent as a Thrift Byte. WorldCollectListResponse carries its
    /// CollectType as I32 instead.
    /// </summary>
    public byte CollectType
    {
      get
      {
        return _collectType;
      }
      set
      {
        __isset.collectType = true;
        this._collectType = value;
      }
    }

    public int MapID
    {
      get
      {
        return _mapID;
      }
      set
      {
        __isset.mapID = true;
        this._mapID = value;
      }
    }


    /// <summary>
    /// Read never clears these flags, so a reused instance keeps values from an earlier message for
    /// fields absent in the new one.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool collectType;
      public bool mapID;
    }

    public WorldCollectRequest() {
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
            // The wire type must be Byte; an I32 in this slot is skipped and CollectType keeps its
            // old value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              CollectType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 and 2 are skipped whole so the loop stays aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WorldCollectRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.collectType) {
        field.Name = "collectType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(CollectType);
        oprot.WriteFieldEnd();
      }
      // An unflagged MapID is omitted, so a request built with only CollectType sends field 1
      // alone.
      if (__isset.mapID) {
        field.Name = "mapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WorldCollectRequest(");
      __sb.Append("CollectType: ");
      __sb.Append(CollectType);
      __sb.Append(",MapID: ");
      __sb.Append(MapID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
