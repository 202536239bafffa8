/*
 * Describes one embattle entry, an approve flag and a site number, and converts it to and from a
 * Thrift protocol. EmbattleListResponse reads and writes these entries one element at a time.
 * Setters mark presence in __isset, and Write sends only the marked fields, in ID order.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EmbattleResponse : Thrift.Protocol.TBase
  {
    private bool _approve;
    private int _site;

    public bool Approve
    {
      get
      {
        return _approve;
      }
      set
      {
        __isset.approve = true;
        this._approve = value;
      }
    }

    public int Site
    {
      get
      {
        return _site;
      }
      set
      {
        __isset.site = true;
        this._site = value;
      }
    }


    /// <summary>
    /// Both fields are value types, so these flags are the only way Write can tell an unset field
    /// from one set to false or 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool approve;
      public bool site;
    }

    public EmbattleResponse() {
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
            // If field 1 arrives with a type other than Bool, it is skipped, and Approve stays
            // false with its flag unset.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Approve = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Site = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EmbattleResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: a fresh object with only Site = 4 assigned writes field 2 as I32 4 and then Stop.
      // A reader gets Site 4, while its __isset.approve stays false.
      if (__isset.approve) {
        field.Name = "approve";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Approve);
        oprot.WriteFieldEnd();
      }
      if (__isset.site) {
        field.Name = "site";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Site);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the raw values even for unset fields, so an unset Approve shows as False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EmbattleResponse(");
      __sb.Append("Approve: ");
      __sb.Append(Approve);
      __sb.Append(",Site: ");
      __sb.Append(Site);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
