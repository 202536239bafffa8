/*
 * Holds Clan_id, three Max_killer values, two Self_ values and a list of ResourceResponse entries,
 * and serializes them as Thrift fields 1 to 7. Setters raise per-field flags in __isset that Write
 * checks; the name and the list must also be non-null. The list is read and written element by
 * element through ResourceResponse's own Read and Write, so the element layout lives there. Read
 * builds a new list each time field 7 arrives.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanFightEndAwardResponse : Thrift.Protocol.TBase
  {
    private int _clan_id;
    private string _max_killer_name;
    private int _max_killer_num;
    private int _max_killer_icon;
    private int _self_max_killer;
    private int _self_killer_num;
    /// <summary>
    /// Held by reference, so the caller's list object is the one Write later walks, and changes
    /// made after assignment are sent.
    /// </summary>
    private System.Collections.Generic.List<ResourceResponse> _resourceList;

    public int Clan_id
    {
      get
      {
        return _clan_id;
      }
      set
      {
        __isset.clan_id = true;
        this._clan_id = value;
      }
    }

    public string Max_killer_name
    {
      get
      {
        return _max_killer_name;
      }
      set
      {
        __isset.max_killer_name = true;
        this._max_killer_name = value;
      }
    }

    public int Max_killer_num
    {
      get
      {
        return _max_killer_num;
      }
      set
      {
        __isset.max_killer_num = true;
        this._max_killer_num = value;
      }
    }

    public int Max_killer_icon
    {
      get
      {
        return _max_killer_icon;
      }
      set
      {
        __isset.max_killer_icon = true;
        this._max_killer_icon = value;
      }
    }

    public int Self_max_killer
    {
      get
      {
        return _self_max_killer;
      }
      set
      {
        __isset.self_max_killer = true;
        this._self_max_killer = value;
      }
    }

    public int Self_killer_num
    {
      get
      {
        return _self_killer_num;
      }
      set
      {
        __isset.self_killer_num = true;
        this._self_killer_num = value;
      }
    }

    public System.Collections.Generic.List<ResourceResponse> ResourceList
    {
      get
      {
        return _resourceList;
      }
      set
      {
        __isset.resourceList = true;
        this._resourceList = value;
      }
    }


    /// <summary>
    /// Seven flags, one per property, all false on a new instance and only ever raised by the
    /// setters.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool clan_id;
      public bool max_killer_name;
      public bool max_killer_num;
      public bool max_killer_icon;
      public bool self_max_killer;
      public bool self_killer_num;
      public bool resourceList;
    }

    public ClanFightEndAwardResponse() {
    }

    /// <summary>
    /// Fields arrive in any order and are matched by ID. A field whose wire type differs from the
    /// expected one is skipped, leaving that property and its flag as they were.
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
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clan_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Max_killer_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_killer_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Max_killer_icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Self_max_killer = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Self_killer_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 7 must be a List; a Struct or any other type under ID 7 is skipped entirely.
          case 7:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Assigning through the property raises the flag before any element is read. An
                // input list with count 0 therefore still ends with an empty, flagged
                // ResourceList, and a repeated field 7 drops the elements of the first.
                ResourceList = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs the count from the list header; a count of 3, for example, gives
                // three ResourceResponse.Read calls in a row, each appending one element.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  ResourceResponse _elem3;
                  _elem3 = new ResourceResponse();
                  _elem3.Read(iprot);
                  ResourceList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanFightEndAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Integer fields need only their flag, so a Clan_id set to 0 is still sent as field 1 with
      // value 0.
      if (__isset.clan_id) {
        field.Name = "clan_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clan_id);
        oprot.WriteFieldEnd();
      }
      // The string needs both a raised flag and a non-null value; assigning null raises the flag,
      // but the field is still left out.
      if (Max_killer_name != null && __isset.max_killer_name) {
        field.Name = "max_killer_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Max_killer_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_killer_num) {
        field.Name = "max_killer_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_killer_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_killer_icon) {
        field.Name = "max_killer_icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_killer_icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.self_max_killer) {
        field.Name = "self_max_killer";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Self_max_killer);
        oprot.WriteFieldEnd();
      }
      if (__isset.self_killer_num) {
        field.Name = "self_killer_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Self_killer_num);
        oprot.WriteFieldEnd();
      }
      // The list header announces Struct elements and their count before any element is written.
      // Every entry must be non-null, or its Write call throws.
      if (ResourceList != null && __isset.resourceList) {
        field.Name = "resourceList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ResourceList.Count));
          foreach (ResourceResponse _iter4 in ResourceList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Closes the field list so a reader's loop stops here.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appends each property regardless of flags. ResourceList shows as the List type name rather
    /// than its contents, and a null name shows as nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanFightEndAwardResponse(");
      __sb.Append("Clan_id: ");
      __sb.Append(Clan_id);
      __sb.Append(",Max_killer_name: ");
      __sb.Append(Max_killer_name);
      __sb.Append(",Max_killer_num: ");
      __sb.Append(Max_killer_num);
      __sb.Append(",Max_killer_icon: ");
      __sb.Append(Max_killer_icon);
      __sb.Append(",Self_max_killer: ");
      __sb.Append(Self_max_killer);
      __sb.Append(",Self_killer_num: ");
      __sb.Append(Self_killer_num);
      __sb.Append(",ResourceList: ");
      __sb.Append(ResourceList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
