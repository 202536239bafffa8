/*
 * Carries two integers and a list of nested PlayerTrainResponse records over a Thrift protocol.
 * Each property setter raises a matching flag in __isset. Write emits only the flagged fields, and
 * Read assigns through the same setters, so a decoded object shows which fields arrived. The list
 * travels element by element: each element encodes or decodes itself on the same protocol stream,
 * between list begin and end markers.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerTrainListResponse : Thrift.Protocol.TBase
  {
    private int _type;
    private int _consume_exploit;
    private System.Collections.Generic.List<PlayerTrainResponse> _playerTrainList;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Assigning any value, including 0, marks field 1 as present, so Write will send it. No
        // setter ever clears a flag.
        __isset.type = true;
        this._type = value;
      }
    }

    public int Consume_exploit
    {
      get
      {
        return _consume_exploit;
      }
      set
      {
        __isset.consume_exploit = true;
        this._consume_exploit = value;
      }
    }

    public System.Collections.Generic.List<PlayerTrainResponse> PlayerTrainList
    {
      get
      {
        return _playerTrainList;
      }
      set
      {
        __isset.playerTrainList = true;
        this._playerTrainList = value;
      }
    }


    /// <summary>
    /// The struct is public, so a caller can clear a flag directly to keep a value off the wire. In
    /// a new instance every flag starts false.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool consume_exploit;
      public bool playerTrainList;
    }

    public PlayerTrainListResponse() {
    }

    /// <summary>
    /// Read only raises flags and never resets them. Reading into a reused instance therefore keeps
    /// earlier values for any field that is absent from the new message.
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
        // Fields are matched by numeric ID, not by name. An unknown ID, or a known ID arriving
        // with an unexpected wire type, goes to Skip, which consumes the value so the next header
        // is read from the right place.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_exploit = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any existing one before elements are added. A header count
                // of 0 leaves an empty list that is still flagged.
                PlayerTrainList = new System.Collections.Generic.List<PlayerTrainResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PlayerTrainResponse _elem3;
                  _elem3 = new PlayerTrainResponse();
                  _elem3.Read(iprot);
                  PlayerTrainList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerTrainListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.consume_exploit) {
        field.Name = "consume_exploit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_exploit);
        oprot.WriteFieldEnd();
      }
      // Both tests must pass, so a list that is flagged but null is omitted rather than written.
      if (PlayerTrainList != null && __isset.playerTrainList) {
        field.Name = "playerTrainList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header count comes from Count; for example, 3 elements give a header of 3 followed
          // by three nested structs. Every element must be non-null, because Write is called on
          // each one.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayerTrainList.Count));
          foreach (PlayerTrainResponse _iter4 in PlayerTrainList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerTrainListResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Consume_exploit: ");
      __sb.Append(Consume_exploit);
      __sb.Append(",PlayerTrainList: ");
      // List<T> does not override ToString, so this prints the list's type name, not its elements.
      // A null list adds nothing.
      __sb.Append(PlayerTrainList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
