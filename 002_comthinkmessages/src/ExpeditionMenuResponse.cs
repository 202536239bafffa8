namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ExpeditionMenuResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields hold raw values; the matching properties must be used to assign them if the
    /// value is meant to be written out.
    /// </summary>
    private int _fight_count;
    private System.Collections.Generic.List<FriendResponse> _friendList;
    private int _id;
    private string _intro;
    private int _invite_gold;
    private int _max_fight_count;
    private int _max_people;
    private int _min_people;
    private string _name;
    private ResourceResponse _resource;

    public int Fight_count
    {
      get
      {
        return _fight_count;
      }
      set
      {
        // This same pattern repeats in every setter below: flag first, then value, so a decoded or
        // assigned field is always marked as present.
        __isset.fight_count = true;
        this._fight_count = value;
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

    public int Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Intro
    {
      get
      {
        return _intro;
      }
      set
      {
        __isset.intro = true;
        this._intro = value;
      }
    }

    public int Invite_gold
    {
      get
      {
        return _invite_gold;
      }
      set
      {
        __isset.invite_gold = true;
        this._invite_gold = value;
      }
    }

    public int Max_fight_count
    {
      get
      {
        return _max_fight_count;
      }
      set
      {
        __isset.max_fight_count = true;
        this._max_fight_count = value;
      }
    }

    public int Max_people
    {
      get
      {
        return _max_people;
      }
      set
      {
        __isset.max_people = true;
        this._max_people = value;
      }
    }

    public int Min_people
    {
      get
      {
        return _min_people;
      }
      set
      {
        __isset.min_people = true;
        this._min_people = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public ResourceResponse Resource
    {
      get
      {
        return _resource;
      }
      set
      {
        __isset.resource = true;
        this._resource = value;
      }
    }


    /// <summary>
    /// Ten flags, one per field ID; all start false because Isset is a value type.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool fight_count;
      public bool friendList;
      public bool id;
      public bool intro;
      public bool invite_gold;
      public bool max_fight_count;
      public bool max_people;
      public bool min_people;
      public bool name;
      public bool resource;
    }

    public ExpeditionMenuResponse() {
    }

    /// <summary>
    /// Read does not clear earlier state, so reusing an instance can mix old values with newly
    /// decoded ones when the input omits fields.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The loop ends only at the stop marker; fields are handled one at a time until then.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fight_count = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier FriendList, and its length is taken from the
                // list header's Count.
                FriendList = new System.Collections.Generic.List<FriendResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  FriendResponse _elem3;
                  _elem3 = new FriendResponse();
                  _elem3.Read(iprot);
                  FriendList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // A string arriving under ID 4 with a different wire type, for example I32, is skipped
            // and Intro keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.String) {
              Intro = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Invite_gold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_fight_count = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_people = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Min_people = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The nested struct reads itself from the same stream, including its own stop
              // marker, before control returns here.
              Resource = new ResourceResponse();
              Resource.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by wire type, so input carrying extra fields still decodes the
          // known ones.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Output is a struct named "ExpeditionMenuResponse" containing only flagged fields, followed
    /// by a stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ExpeditionMenuResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; each block overwrites Name, Type and ID before WriteFieldBegin, so
      // no value leaks from one field to the next.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Integer fields are written on the flag alone, so Fight_count set to 0 is sent while a
      // never-assigned one is left out.
      if (__isset.fight_count) {
        field.Name = "fight_count";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fight_count);
        oprot.WriteFieldEnd();
      }
      // Each FriendResponse writes itself as a nested struct after the header declaring Struct
      // elements and FriendList.Count entries.
      if (FriendList != null && __isset.friendList) {
        field.Name = "friendList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FriendList.Count));
          foreach (FriendResponse _iter4 in FriendList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // The string fields need the null check because a null assignment still raises the flag.
      if (Intro != null && __isset.intro) {
        field.Name = "intro";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Intro);
        oprot.WriteFieldEnd();
      }
      if (__isset.invite_gold) {
        field.Name = "invite_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Invite_gold);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_fight_count) {
        field.Name = "max_fight_count";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_fight_count);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_people) {
        field.Name = "max_people";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_people);
        oprot.WriteFieldEnd();
      }
      if (__isset.min_people) {
        field.Name = "min_people";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Min_people);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      // Resource is written as a nested struct under ID 10 only if it is both flagged and
      // non-null.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker lets Read know this struct's fields are finished.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// ToString does not consult the flags: unset integers show 0, null strings add nothing,
    /// Resource shows "&lt;null&gt;", and FriendList shows the list object's own ToString text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ExpeditionMenuResponse(");
      __sb.Append("Fight_count: ");
      __sb.Append(Fight_count);
      __sb.Append(",FriendList: ");
      __sb.Append(FriendList);
      __sb.Append(",Id: ");
      __sb.Append(Id);
      __sb.Append(",Intro: ");
      __sb.Append(Intro);
      __sb.Append(",Invite_gold: ");
      __sb.Append(Invite_gold);
      __sb.Append(",Max_fight_count: ");
      __sb.Append(Max_fight_count);
      __sb.Append(",Max_people: ");
      __sb.Append(Max_people);
      __sb.Append(",Min_people: ");
      __sb.Append(Min_people);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Resource: ");
      __sb.Append(Resource== null ? "<null>" : Resource.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
