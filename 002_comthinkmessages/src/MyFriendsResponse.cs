/*
 * Bundles two lists of FriendResponse entries with three counters and carries them over a Thrift
 * protocol. Property setters mark each field present in __isset; Write walks the fields in ID
 * order 1 to 5 and emits a field only when its flag is set and, for the lists, the list is
 * non-null. Read loops over incoming fields until the Stop marker, matching by ID and wire type,
 * building each list element through FriendResponse.Read and skipping anything unknown or
 * mistyped. Fields not present in the stream keep whatever value and flag the instance already
 * had.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class MyFriendsResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Wire field 1, a list of FriendResponse structs; field 4 has the same shape and is handled
    /// the same way in Read and Write.
    /// </summary>
    private System.Collections.Generic.List<FriendResponse> _brackFriendList;
    private int _fansNum;
    private int _focusOnNum;
    private System.Collections.Generic.List<FriendResponse> _friendList;
    private int _maxFocusOnNum;

    public System.Collections.Generic.List<FriendResponse> BrackFriendList
    {
      get
      {
        return _brackFriendList;
      }
      set
      {
        // The flag is raised even for null; Write then checks the reference as well, so a null
        // list never reaches the stream.
        __isset.brackFriendList = true;
        this._brackFriendList = value;
      }
    }

    public int FansNum
    {
      get
      {
        return _fansNum;
      }
      set
      {
        __isset.fansNum = true;
        this._fansNum = value;
      }
    }

    public int FocusOnNum
    {
      get
      {
        return _focusOnNum;
      }
      set
      {
        __isset.focusOnNum = true;
        this._focusOnNum = value;
      }
    }

    public System.Collections.Generic.List<FriendResponse> FriendList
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

    public int MaxFocusOnNum
    {
      get
      {
        return _maxFocusOnNum;
      }
      set
      {
        __isset.maxFocusOnNum = true;
        this._maxFocusOnNum = value;
      }
    }


    /// <summary>
    /// Public field of struct type, so individual flags can be cleared in place to suppress a field
    /// in Write without touching its value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool brackFriendList;
      public bool fansNum;
      public bool focusOnNum;
      public bool friendList;
      public bool maxFocusOnNum;
    }

    public MyFriendsResponse() {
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
            // Elements are decoded in stream order, so the resulting list keeps the sender's
            // ordering.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Assigning a new list discards any list from an earlier Read, so a duplicate
                // field 1 leaves only its last occurrence.
                BrackFriendList = new System.Collections.Generic.List<FriendResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop bound comes from the list header; with a count of 0 no elements are
                // read and BrackFriendList ends up an empty, non-null list that Write will send
                // back as an empty list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  FriendResponse _elem3;
                  _elem3 = new FriendResponse();
                  _elem3.Read(iprot);
                  BrackFriendList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Counters 2, 3 and 5 are plain 32-bit ints; a mismatched wire type is skipped and the
            // counter keeps its previous value, 0 on a new instance.
            if (field.Type == Thrift.Protocol.TType.I32) {
              FansNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FocusOnNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                FriendList = new System.Collections.Generic.List<FriendResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  FriendResponse _elem6;
                  _elem6 = new FriendResponse();
                  _elem6.Read(iprot);
                  FriendList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxFocusOnNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd pairs with ReadFieldBegin for every field, including skipped ones, before
        // the next ID is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MyFriendsResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; Name, Type and ID are all overwritten before each
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (BrackFriendList != null && __isset.brackFriendList) {
        field.Name = "brackFriendList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from Count, so the list must not change while the loop
          // writes it; for 3 friends the stream gets a Struct list header of 3 and three nested
          // structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BrackFriendList.Count));
          foreach (FriendResponse _iter7 in BrackFriendList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value fields need only their flag; a FansNum of 0 that was assigned is still written.
      if (__isset.fansNum) {
        field.Name = "fansNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FansNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.focusOnNum) {
        field.Name = "focusOnNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FocusOnNum);
        oprot.WriteFieldEnd();
      }
      if (FriendList != null && __isset.friendList) {
        field.Name = "friendList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FriendList.Count));
          foreach (FriendResponse _iter8 in FriendList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.maxFocusOnNum) {
        field.Name = "maxFocusOnNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxFocusOnNum);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MyFriendsResponse(");
      __sb.Append("BrackFriendList: ");
      // The list objects are passed straight to Append, which prints their ToString result rather
      // than the friends inside; a null list prints nothing after the label.
      __sb.Append(BrackFriendList);
      __sb.Append(",FansNum: ");
      __sb.Append(FansNum);
      __sb.Append(",FocusOnNum: ");
      __sb.Append(FocusOnNum);
      __sb.Append(",FriendList: ");
      __sb.Append(FriendList);
      __sb.Append(",MaxFocusOnNum: ");
      __sb.Append(MaxFocusOnNum);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
