/*
 * Carries one player entry of twelve numbered fields over a Thrift protocol, including a nested
 * PlayerFightDataResponse and a list of ResourceResponse items. Every property setter raises a
 * matching flag in __isset, and those flags are the only record of which fields are present. Read
 * walks the incoming fields until a Stop marker and assigns through the setters, so every field it
 * receives is flagged. Write sends only flagged fields, and reference fields only when they are
 * also non-null, in ascending ID order. The nested types read and write themselves through their
 * own Read and Write on the same stream.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerNewPlunderMapResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing values start at the type defaults, 0 for the ints and null for the rest, and keep
    /// them until a setter or Read assigns them. A default value alone does not show whether the
    /// field was received.
    /// </summary>
    private int _type;
    private int _user_id;
    private string _name;
    private int _image;
    private int _fighting;
    private string _banner_name;
    private int _banner_icon;
    private int _mapId;
    private int _occupyCD;
    private string _slogan;
    /// <summary>
    /// Holds the nested struct that Read builds from field 11. Each later Read that meets field 11
    /// replaces it with a new instance rather than updating the old one.
    /// </summary>
    private PlayerFightDataResponse _playerFightData;
    private System.Collections.Generic.List<ResourceResponse> _plunder_resource;

    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        // The flag is raised on every assignment, whatever the value, so setting Type to 0 still
        // makes Write send field 1 with the value 0.
        __isset.type = true;
        this._type = value;
      }
    }

    public int User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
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
        // Assigning null raises the name flag too, but Write checks for null first and leaves out
        // field 3, so a null Name is never sent.
        __isset.name = true;
        this._name = value;
      }
    }

    public int Image
    {
      get
      {
        return _image;
      }
      set
      {
        __isset.image = true;
        this._image = value;
      }
    }

    public int Fighting
    {
      get
      {
        return _fighting;
      }
      set
      {
        __isset.fighting = true;
        this._fighting = value;
      }
    }

    public string Banner_name
    {
      get
      {
        return _banner_name;
      }
      set
      {
        __isset.banner_name = true;
        this._banner_name = value;
      }
    }

    public int Banner_icon
    {
      get
      {
        return _banner_icon;
      }
      set
      {
        __isset.banner_icon = true;
        this._banner_icon = value;
      }
    }

    public int MapId
    {
      get
      {
        return _mapId;
      }
      set
      {
        __isset.mapId = true;
        this._mapId = value;
      }
    }

    public int OccupyCD
    {
      get
      {
        return _occupyCD;
      }
      set
      {
        __isset.occupyCD = true;
        this._occupyCD = value;
      }
    }

    public string Slogan
    {
      get
      {
        return _slogan;
      }
      set
      {
        __isset.slogan = true;
        this._slogan = value;
      }
    }

    public PlayerFightDataResponse PlayerFightData
    {
      get
      {
        return _playerFightData;
      }
      set
      {
        __isset.playerFightData = true;
        this._playerFightData = value;
      }
    }

    public System.Collections.Generic.List<ResourceResponse> Plunder_resource
    {
      get
      {
        return _plunder_resource;
      }
      set
      {
        __isset.plunder_resource = true;
        this._plunder_resource = value;
      }
    }


    /// <summary>
    /// Holds one public presence flag per field, all false on a new instance. Because Isset is a
    /// struct, copying __isset copies the flags. Setting a flag directly marks a field present
    /// without giving it a value, and Write then sends its default.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool type;
      public bool user_id;
      public bool name;
      public bool image;
      public bool fighting;
      public bool banner_name;
      public bool banner_icon;
      public bool mapId;
      public bool occupyCD;
      public bool slogan;
      public bool playerFightData;
      public bool plunder_resource;
    }

    public PlayerNewPlunderMapResponse() {
    }

    /// <summary>
    /// Fills this instance without clearing it first. On a reused instance, any field missing from
    /// the new message keeps its earlier value and flag.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker is the only way out of this loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Each case checks the wire type as well as the ID. If field 1 arrives as a string,
            // for example, it is skipped, Type keeps its old value, and its flag is not raised.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fighting = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Banner_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Banner_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              OccupyCD = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              Slogan = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh PlayerFightDataResponse reads its own fields from the same protocol,
              // consuming everything up to its own Stop marker before this loop goes on.
              PlayerFightData = new PlayerFightDataResponse();
              PlayerFightData.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is recreated on every read of field 12. With a header count of 0 it
                // stays empty but its flag is set, so a later Write sends an empty list instead of
                // leaving the field out.
                Plunder_resource = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ResourceResponse _elem3;
                  _elem3 = new ResourceResponse();
                  _elem3.Read(iprot);
                  Plunder_resource.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 12 are skipped according to their wire type, so a sender can add
          // fields this reader does not know without breaking the parse.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerNewPlunderMapResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every field, so each block sets Name, Type and ID before
      // calling WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // These IDs must match the cases in Read and the peer's definition. Otherwise values land in
      // the wrong property or get skipped as type mismatches.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (__isset.fighting) {
        field.Name = "fighting";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fighting);
        oprot.WriteFieldEnd();
      }
      if (Banner_name != null && __isset.banner_name) {
        field.Name = "banner_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Banner_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.banner_icon) {
        field.Name = "banner_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Banner_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.mapId) {
        field.Name = "mapId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapId);
        oprot.WriteFieldEnd();
      }
      if (__isset.occupyCD) {
        field.Name = "occupyCD";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(OccupyCD);
        oprot.WriteFieldEnd();
      }
      if (Slogan != null && __isset.slogan) {
        field.Name = "slogan";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Slogan);
        oprot.WriteFieldEnd();
      }
      if (PlayerFightData != null && __isset.playerFightData) {
        field.Name = "playerFightData";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        PlayerFightData.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Both conditions must hold. A flagged null list is left out, and so is a non-null list
      // whose flag is clear.
      if (Plunder_resource != null && __isset.plunder_resource) {
        field.Name = "plunder_resource";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and takes the count from Plunder_resource.Count,
          // and the reader loops exactly that many times. The foreach below throws if the list is
          // changed while it is being written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Plunder_resource.Count));
          foreach (ResourceResponse _iter4 in Plunder_resource)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field sequence, and it is what ends the reader's loop on the
      // other side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether or not its flag is set, so unset ints appear as 0 and unset
    /// strings as empty text.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerNewPlunderMapResponse(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Fighting: ");
      __sb.Append(Fighting);
      __sb.Append(",Banner_name: ");
      __sb.Append(Banner_name);
      __sb.Append(",Banner_icon: ");
      __sb.Append(Banner_icon);
      __sb.Append(",MapId: ");
      __sb.Append(MapId);
      __sb.Append(",OccupyCD: ");
      __sb.Append(OccupyCD);
      __sb.Append(",Slogan: ");
      __sb.Append(Slogan);
      __sb.Append(",PlayerFightData: ");
      __sb.Append(PlayerFightData== null ? "<null>" : PlayerFightData.ToString());
      __sb.Append(",Plunder_resource: ");
      // The list is passed to Append as an object, so its own ToString result is printed rather
      // than its elements.
      __sb.Append(Plunder_resource);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
