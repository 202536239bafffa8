/*
 * Carries an integer count and two strings as a Thrift struct under field IDs 1, 2 and 3. Each
 * property setter raises a matching flag in __isset. Write uses those flags to decide which fields
 * go on the wire. Read fills the object through the same setters, so a field that arrived is
 * flagged just as if it had been assigned. Fields with an unknown ID, or with an unexpected wire
 * type, are skipped instead of failing the read. ToString formats the current values as text.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BossFightPeopleNumberResponse : Thrift.Protocol.TBase
  {
    private int _number_of_people;
    private string _name;
    private string _addRate;

    public int Number_of_people
    {
      get
      {
        return _number_of_people;
      }
      set
      {
        // Any assignment marks the field present, including 0, so Write will send it. The property
        // has no way to lower the flag again.
        __isset.number_of_people = true;
        this._number_of_people = value;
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

    public string AddRate
    {
      get
      {
        return _addRate;
      }
      set
      {
        __isset.addRate = true;
        this._addRate = value;
      }
    }


    /// <summary>
    /// Presence flags start false, so a new instance with nothing assigned writes only the stop
    /// marker. They are public, so a caller can clear one to leave a field out of Write.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool number_of_people;
      public bool name;
      public bool addRate;
    }

    public BossFightPeopleNumberResponse() {
    }

    /// <summary>
    /// Reads fields until the stop marker, dispatching on field ID. Flags raised by earlier reads
    /// or assignments are never cleared here, so fields absent from this input keep their old
    /// values.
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
              Number_of_people = iprot.ReadI32();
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
              AddRate = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so input carrying extra fields is still readable.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BossFightPeopleNumberResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, so each block must set Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.number_of_people) {
        field.Name = "number_of_people";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number_of_people);
        oprot.WriteFieldEnd();
      }
      // Strings need both the flag and a non-null value. After Name = null the flag is true, but
      // nothing is written.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (AddRate != null && __isset.addRate) {
        field.Name = "addRate";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AddRate);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BossFightPeopleNumberResponse(");
      __sb.Append("Number_of_people: ");
      __sb.Append(Number_of_people);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",AddRate: ");
      __sb.Append(AddRate);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
