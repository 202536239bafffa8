/*
 * Carries a single optional byte, Type, and reads or writes it as Thrift field 1. The setter flags
 * presence, and Write emits the field only when it is flagged, followed by the stop marker. Read
 * loops until that marker and skips any field that isn't ID 1 with byte type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RollDiceRequest : Thrift.Protocol.TBase
  {
    private byte _type;

    /// <summary>
    /// 
    /// <seealso cref="RollType"/>
    /// </summary>
    public byte Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Any assignment, even 0, flags the field; an unassigned request writes only the stop
        // marker and reads back with Type 0 and the flag false.
        __isset.type = true;
        this._type = value;
      }
    }
    
    
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
    }
    
    public RollDiceRequest() {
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
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped rather than rejected.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RollDiceRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Prints Type whether or not it was set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RollDiceRequest(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
