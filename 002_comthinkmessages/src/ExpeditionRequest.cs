/*
 * Carries an expedition request: a list of integer friend ids, a map id and a byte type, encoded
 * and decoded through a Thrift protocol. Setters flag each field, Write emits only flagged fields
 * (the list only when non-null), and Read fills properties through the setters. For example, with
 * FriendList {7, 9} and Map_id 3 but Type never assigned, Write sends field 1 as an I32 list of
 * count 2 holding 7 and 9, field 2 as 3, then the stop marker; a reader ends with Type 0 and
 * __isset.type false.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExpeditionRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Friend ids are held as plain integers here, unlike the FriendResponse structs in the menu
    /// response.
    /// </summary>
    private System.Collections.Generic.List<int> _friendList;
    private int _map_id;
    private byte _type;

    public System.Collections.Generic.List<int> FriendList
    {
      get
      {
        return _friendList;
      }
      set
      {
        __isset.friendList = true;
        this._friendList = value;
      }
    }

    public int Map_id
    {
      get
      {
        return _map_id;
      }
      set
      {
        __isset.map_id = true;
        this._map_id = value;
      }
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


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool friendList;
      public bool map_id;
      public bool type;
    }

    public ExpeditionRequest() {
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
            // The list is decoded only when the wire type is List; any other type under ID 1 is
            // skipped and FriendList stays as it was.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                FriendList = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop count comes from the list header, so a count of 0 yields an empty but
                // flagged list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  FriendList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Map_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Type = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExpeditionRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An empty FriendList passes this check and goes out as a list header with count 0 and no
      // values.
      if (FriendList != null && __isset.friendList) {
        field.Name = "friendList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, FriendList.Count));
          foreach (int _iter4 in FriendList)
          {
            oprot.WriteI32(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Map_id is sent whenever flagged, including an explicitly assigned 0.
      if (__isset.map_id) {
        field.Name = "map_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Map_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExpeditionRequest(");
      __sb.Append("FriendList: ");
      // The list is appended as an object, so its own ToString text appears rather than the ids it
      // holds.
      __sb.Append(FriendList);
      __sb.Append(",Map_id: ");
      __sb.Append(Map_id);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
