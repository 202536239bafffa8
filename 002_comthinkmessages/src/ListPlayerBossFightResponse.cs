/*
 * Wraps one optional list of PlayerBossFightResponse structs for Thrift transport under field ID
 * 1. Assigning BossPlayer raises the presence flag in __isset. Write emits the field only when
 * that flag is set and the list is non-null: first a struct-typed list header with the count, then
 * each element's own Write. Read rebuilds the list from the stream, hands each element to
 * PlayerBossFightResponse.Read, and skips any field with another ID or wire type.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ListPlayerBossFightResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<PlayerBossFightResponse> _bossPlayer;

    public System.Collections.Generic.List<PlayerBossFightResponse> BossPlayer
    {
      get
      {
        return _bossPlayer;
      }
      set
      {
        __isset.bossPlayer = true;
        this._bossPlayer = value;
      }
    }


    /// <summary>
    /// Write consults these presence flags. They are public fields, so setting one directly,
    /// without going through the property, marks the value present even if it was never assigned.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool bossPlayer;
    }

    public ListPlayerBossFightResponse() {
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
                // Each read makes a fresh list that replaces any earlier one, so reading into a
                // reused instance does not append to old entries. The setter raises the presence
                // flag before any element is read.
                BossPlayer = new System.Collections.Generic.List<PlayerBossFightResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PlayerBossFightResponse _elem3;
                  _elem3 = new PlayerBossFightResponse();
                  _elem3.Read(iprot);
                  BossPlayer.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 arriving with a non-list wire type is consumed and discarded, and
              // BossPlayer keeps whatever it held before.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ListPlayerBossFightResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (BossPlayer != null && __isset.bossPlayer) {
        field.Name = "bossPlayer";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BossPlayer.Count));
          foreach (PlayerBossFightResponse _iter4 in BossPlayer)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ListPlayerBossFightResponse(");
      __sb.Append("BossPlayer: ");
      // List<T>.ToString yields the type name, not the elements, so no entries show here; a null
      // list appends nothing after the label.
      __sb.Append(BossPlayer);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
