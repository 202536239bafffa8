/*
 * Holds one world-map influence record and converts it to and from the Thrift wire format through
 * the TBase Read and Write methods. Every property setter also raises the matching flag in
 * __isset, and Write emits only fields whose flag is set. A field is therefore sent only after it
 * has been assigned, either by caller code or by Read. Read walks the incoming fields by ID, fills
 * the known ones when the wire type matches and skips everything else. The nested
 * ResourceListResponse is read and written through its own Read and Write, while ToString prints
 * every value whether or not it is set.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WorldMapInfluenceResponse : Thrift.Protocol.TBase
  {
    private int _mapID;
    private string _map_influence;
    private string _influence_info;
    private int _icon;
    private int _image;
    /// <summary>
    /// Stays null until assigned or read; Write omits field 6 while it is null, even if its flag is
    /// set.
    /// </summary>
    private ResourceListResponse _resource;

    public int MapID
    {
      get
      {
        return _mapID;
      }
      set
      {
        // The flag is raised on any assignment, including the default 0, so writing MapID = 0
        // still makes Write send field 1.
        __isset.mapID = true;
        this._mapID = value;
      }
    }

    public string Map_influence
    {
      get
      {
        return _map_influence;
      }
      set
      {
        __isset.map_influence = true;
        this._map_influence = value;
      }
    }

    public string Influence_info
    {
      get
      {
        return _influence_info;
      }
      set
      {
        __isset.influence_info = true;
        this._influence_info = value;
      }
    }

    public int Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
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

    public ResourceListResponse Resource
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
    /// A fresh instance has every flag false, and because the struct is a public field, a flag can
    /// be cleared directly to drop that field from the next Write without touching the stored
    /// value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool mapID;
      public bool map_influence;
      public bool influence_info;
      public bool icon;
      public bool image;
      public bool resource;
    }

    public WorldMapInfluenceResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header; a Stop type ends the struct, and the switch accepts
        // the fields in any order.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID that arrives with an unexpected wire type is skipped rather than read, so
            // the property and its flag keep their previous state.
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Map_influence = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Influence_info = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new ResourceListResponse is created before reading, so any earlier Resource
              // object is replaced, not merged into.
              Resource = new ResourceListResponse();
              Resource.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their wire type, so a sender with extra fields can still be
          // read here.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field except Stop, including skipped ones, so each ReadFieldBegin is
        // paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WorldMapInfluenceResponse");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for all fields; its Name, Type and ID are overwritten before
      // each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.mapID) {
        field.Name = "mapID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MapID);
        oprot.WriteFieldEnd();
      }
      // The string and struct fields need both a non-null value and a set flag, while the int
      // fields need only the flag.
      if (Map_influence != null && __isset.map_influence) {
        field.Name = "map_influence";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Map_influence);
        oprot.WriteFieldEnd();
      }
      if (Influence_info != null && __isset.influence_info) {
        field.Name = "influence_info";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Influence_info);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list and is what Read's Stop check waits for.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WorldMapInfluenceResponse(");
      __sb.Append("MapID: ");
      __sb.Append(MapID);
      __sb.Append(",Map_influence: ");
      __sb.Append(Map_influence);
      __sb.Append(",Influence_info: ");
      __sb.Append(Influence_info);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Resource: ");
      // Resource is the only value checked for null here and prints as <null>; a null string
      // appends nothing, leaving just its label.
      __sb.Append(Resource== null ? "<null>" : Resource.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
