/*
 * Carries an operation id, a nested PlayerResponse and a ui id, converting them to and from a
 * Thrift protocol. To decode the player, Read creates a PlayerResponse and lets its own Read
 * consume the nested struct from the same protocol. To encode it, the player's own Write runs
 * between this struct's field markers. Setters raise flags in __isset, and Write sends only
 * flagged fields, also skipping the player when it is null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EnterGameResponse : Thrift.Protocol.TBase
  {
    private int _opration_id;
    private PlayerResponse _player;
    private int _ui_id;

    public int Opration_id
    {
      get
      {
        return _opration_id;
      }
      set
      {
        __isset.opration_id = true;
        this._opration_id = value;
      }
    }

    public PlayerResponse Player
    {
      get
      {
        return _player;
      }
      set
      {
        __isset.player = true;
        this._player = value;
      }
    }

    public int Ui_id
    {
      get
      {
        return _ui_id;
      }
      set
      {
        __isset.ui_id = true;
        this._ui_id = value;
      }
    }


    /// <summary>
    /// Flags start false and Read never clears them, so a reused object keeps fields from an
    /// earlier read when the new stream leaves them out.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool opration_id;
      public bool player;
      public bool ui_id;
    }

    public EnterGameResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Opration_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new PlayerResponse is created for every field 2, so a repeated field replaces
              // the earlier player instead of merging into it.
              Player = new PlayerResponse();
              Player.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Ui_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EnterGameResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.opration_id) {
        field.Name = "opration_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Opration_id);
        oprot.WriteFieldEnd();
      }
      // Assigning null to Player sets the flag, yet this null check keeps the field out of the
      // output.
      if (Player != null && __isset.player) {
        field.Name = "player";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Player.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.ui_id) {
        field.Name = "ui_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ui_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EnterGameResponse(");
      __sb.Append("Opration_id: ");
      __sb.Append(Opration_id);
      __sb.Append(",Player: ");
      // Player is the only value guarded against null here, and prints as <null>, because its
      // ToString is called directly on the reference.
      __sb.Append(Player== null ? "<null>" : Player.ToString());
      __sb.Append(",Ui_id: ");
      __sb.Append(Ui_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
