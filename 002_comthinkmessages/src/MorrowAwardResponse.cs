/*
 * Carries one award entry, made of an id, a checked flag and a nested ResourceResponse, and
 * serializes it with a Thrift protocol; MorrowAwardListResponse reads and writes it as its list
 * element. Setters raise per-field flags in __isset, and Write consults those flags so that only
 * assigned fields reach the stream. Read dispatches on field ID, accepts a field only when its
 * wire type matches the expected one, and hands the nested struct to ResourceResponse.Read.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class MorrowAwardResponse : Thrift.Protocol.TBase
  {
    private int _award_id;
    private bool _isChecked;
    private ResourceResponse _resource;

    public int Award_id
    {
      get
      {
        return _award_id;
      }
      set
      {
        __isset.award_id = true;
        this._award_id = value;
      }
    }

    public bool IsChecked
    {
      get
      {
        return _isChecked;
      }
      set
      {
        // Because a bool defaults to false, only this flag tells an explicit false apart from a
        // value never assigned.
        __isset.isChecked = true;
        this._isChecked = value;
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
    /// Read does not clear these flags first, so an instance reused for a second Read keeps its
    /// earlier values and flags for fields missing from the new stream.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool award_id;
      public bool isChecked;
      public bool resource;
    }

    public MorrowAwardResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Award_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A field 2 arriving with another wire type is skipped, leaving IsChecked and its flag
            // as they were.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsChecked = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new ResourceResponse is assigned before reading, so the setter raises the flag
              // even if the nested read then throws partway through.
              Resource = new ResourceResponse();
              Resource.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MorrowAwardResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.award_id) {
        field.Name = "award_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Award_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.isChecked) {
        field.Name = "isChecked";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsChecked);
        oprot.WriteFieldEnd();
      }
      // A Resource explicitly set to null is omitted rather than written as an empty struct.
      if (Resource != null && __isset.resource) {
        field.Name = "resource";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Resource.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MorrowAwardResponse(");
      __sb.Append("Award_id: ");
      __sb.Append(Award_id);
      __sb.Append(",IsChecked: ");
      __sb.Append(IsChecked);
      __sb.Append(",Resource: ");
      // Only the nested struct gets a <null> placeholder; the int and bool always print, whether
      // set or not.
      __sb.Append(Resource== null ? "<null>" : Resource.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
