/*
 * Packs six optional values into a Thrift struct: description and findMap strings (IDs 1 and 2),
 * int icon and material ID (3 and 4), a name string (5) and an int nums (6). Each setter raises a
 * matching __isset flag, and Write emits a field only when that flag is set; the three strings
 * must also be non-null. Read walks the incoming fields until the stop marker and assigns
 * recognised ones through the setters so their flags follow. It skips unknown IDs and wrong wire
 * types, and leaves absent fields at their previous values.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class MaterialResponse : Thrift.Protocol.TBase
  {
    private string _description;
    private string _findMap;
    private int _icon;
    private int _materialId;
    private string _name;
    /// <summary>
    /// Set independently of the other fields. As an int, it is sent whenever flagged, even when it
    /// is 0 or negative.
    /// </summary>
    private int _nums;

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

    public string FindMap
    {
      get
      {
        return _findMap;
      }
      set
      {
        __isset.findMap = true;
        this._findMap = value;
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

    public int MaterialId
    {
      get
      {
        return _materialId;
      }
      set
      {
        __isset.materialId = true;
        this._materialId = value;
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

    public int Nums
    {
      get
      {
        return _nums;
      }
      set
      {
        __isset.nums = true;
        this._nums = value;
      }
    }


    /// <summary>
    /// Three string flags and three int flags. For the ints the flag is the only presence test; for
    /// the strings, Write also requires a non-null value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool description;
      public bool findMap;
      public bool icon;
      public bool materialId;
      public bool name;
      public bool nums;
    }

    public MaterialResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Field order in the stream does not matter, since the switch dispatches on ID. For
        // example, nums (6) arriving before description (1) is handled the same way.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              FindMap = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Icon = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaterialId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A nums field sent with any type other than I32 is skipped, so Nums keeps its prior
              // value and this read does not raise __isset.nums.
              Nums = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped with their declared type, so the next ReadFieldBegin starts at
          // a field boundary.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MaterialResponse");
      oprot.WriteStructBegin(struc);
      // Reused for all six fields, so each block sets Name, Type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The blocks follow ascending ID order, 1 through 6. Read does not depend on that order.
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (FindMap != null && __isset.findMap) {
        field.Name = "findMap";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FindMap);
        oprot.WriteFieldEnd();
      }
      if (__isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Icon);
        oprot.WriteFieldEnd();
      }
      if (__isset.materialId) {
        field.Name = "materialId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaterialId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.nums) {
        field.Name = "nums";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Nums);
        oprot.WriteFieldEnd();
      }
      // The stop marker must come after the last field and before WriteStructEnd, because Read
      // ends its loop on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Prints all six values in declaration order regardless of flags; a null string adds nothing
      // after its label.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MaterialResponse(");
      __sb.Append("Description: ");
      __sb.Append(Description);
      __sb.Append(",FindMap: ");
      __sb.Append(FindMap);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",MaterialId: ");
      __sb.Append(MaterialId);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Nums: ");
      __sb.Append(Nums);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
