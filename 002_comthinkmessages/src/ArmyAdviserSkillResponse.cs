/*
 * Holds an adviser skill's icon number, name and description, and converts it to and from the
 * Thrift wire format. Each property setter also raises a matching flag in __isset. Write uses
 * these flags so that only assigned fields are sent. Read fills the object through the same
 * setters, so decoded fields are flagged too. Unknown field IDs, and fields with an unexpected
 * wire type, are skipped rather than rejected.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ArmyAdviserSkillResponse : Thrift.Protocol.TBase
  {
    private int _icon;
    private string _name;
    private string _description;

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

    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }


    /// <summary>
    /// Records which fields were assigned, either by a setter or by Read. A new object starts with
    /// every flag false, the struct default. Clearing a flag by hand makes Write leave that field
    /// out even though a value is stored.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool icon;
      public bool name;
      public bool description;
    }

    public ArmyAdviserSkillResponse() {
    }

    /// <summary>
    /// Reads fields until the Stop marker and matches each one by numeric ID and expected type. The
    /// object is not cleared first, so a field missing from the input keeps any earlier value and
    /// flag.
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
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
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

    /// <summary>
    /// A string field is written only when it is non-null and its flag is raised. Assigning Name =
    /// null raises the flag, but the field is still left out. The single TField is reused, because
    /// every block overwrites its Name, Type and ID.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ArmyAdviserSkillResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints current values without checking __isset. An unset Icon shows 0, and a null string
    /// adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ArmyAdviserSkillResponse(");
      __sb.Append("Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
