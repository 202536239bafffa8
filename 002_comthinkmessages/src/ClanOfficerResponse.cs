/*
 * Holds one officer record as eleven flat Thrift fields with IDs 1 to 11: three name strings, a
 * byte request type, several int counters, a manifesto string and two int attributes. Each setter
 * raises its __isset flag. Read dispatches on field ID, checks the wire type against the expected
 * one and assigns through the setter, skipping mismatches and unknown IDs. Write walks the fields
 * in ID order, guarding strings with both a null check and the flag, and the byte and ints with
 * the flag alone. ToString prints every field regardless of flags, so unset ints show 0.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ClanOfficerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// These backing fields are only touched through the properties, both in Read and Write, which
    /// keeps each __isset flag in step with its value.
    /// </summary>
    private string _user_name;
    private string _officer_name;
    private string _officer_name2;
    private byte _reqType;
    private int _user_id;
    private int _vote_num;
    private int _vote_contribute;
    private int _contribute;
    private string _manifesto;
    private int _image;
    private int _sex;

    public string User_name
    {
      get
      {
        return _user_name;
      }
      set
      {
        // Assigning null still sets the flag; Write then skips the string because of its null
        // check, so the flag alone does not guarantee the field is sent.
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public string Officer_name
    {
      get
      {
        return _officer_name;
      }
      set
      {
        __isset.officer_name = true;
        this._officer_name = value;
      }
    }

    public string Officer_name2
    {
      get
      {
        return _officer_name2;
      }
      set
      {
        __isset.officer_name2 = true;
        this._officer_name2 = value;
      }
    }

    public byte ReqType
    {
      get
      {
        return _reqType;
      }
      set
      {
        __isset.reqType = true;
        this._reqType = value;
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

    public int Vote_num
    {
      get
      {
        return _vote_num;
      }
      set
      {
        __isset.vote_num = true;
        this._vote_num = value;
      }
    }

    public int Vote_contribute
    {
      get
      {
        return _vote_contribute;
      }
      set
      {
        __isset.vote_contribute = true;
        this._vote_contribute = value;
      }
    }

    public int Contribute
    {
      get
      {
        return _contribute;
      }
      set
      {
        __isset.contribute = true;
        this._contribute = value;
      }
    }

    public string Manifesto
    {
      get
      {
        return _manifesto;
      }
      set
      {
        __isset.manifesto = true;
        this._manifesto = value;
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

    public int Sex
    {
      get
      {
        return _sex;
      }
      set
      {
        __isset.sex = true;
        this._sex = value;
      }
    }


    /// <summary>
    /// Flags default to false on a fresh object. Clearing one by hand drops that field from Write
    /// without touching the stored value.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool user_name;
      public bool officer_name;
      public bool officer_name2;
      public bool reqType;
      public bool user_id;
      public bool vote_num;
      public bool vote_contribute;
      public bool contribute;
      public bool manifesto;
      public bool image;
      public bool sex;
    }

    public ClanOfficerResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Wire order does not matter because each case matches on ID. A repeated ID simply
      // overwrites the earlier value through the setter.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Officer_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Officer_name2 = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Field 4 must arrive as Byte. Any other type under ID 4 is skipped, so ReqType keeps
            // its prior value and flag.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ReqType = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Fields 5 to 8, 10 and 11 all expect I32. For example, a vote_num sent as I64 would
            // be skipped, and Vote_num would stay 0 and unflagged on a new object.
            if (field.Type == Thrift.Protocol.TType.I32) {
              User_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Vote_num = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Vote_contribute = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Contribute = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              Manifesto = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Image = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unused IDs are skipped by their declared type, so the stream stays aligned for the
          // next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every non-stop field, including skipped ones, to keep the protocol's field
        // framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClanOfficerResponse");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Each block overwrites Name, Type and ID
      // before WriteFieldBegin, so any block added must set all three.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (Officer_name != null && __isset.officer_name) {
        field.Name = "officer_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Officer_name);
        oprot.WriteFieldEnd();
      }
      if (Officer_name2 != null && __isset.officer_name2) {
        field.Name = "officer_name2";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Officer_name2);
        oprot.WriteFieldEnd();
      }
      // Byte and int fields are written on the flag alone. For example, after User_id = 0 field 5
      // is sent with value 0, while never setting it omits ID 5 entirely.
      if (__isset.reqType) {
        field.Name = "reqType";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ReqType);
        oprot.WriteFieldEnd();
      }
      if (__isset.user_id) {
        field.Name = "user_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.vote_num) {
        field.Name = "vote_num";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Vote_num);
        oprot.WriteFieldEnd();
      }
      if (__isset.vote_contribute) {
        field.Name = "vote_contribute";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Vote_contribute);
        oprot.WriteFieldEnd();
      }
      if (__isset.contribute) {
        field.Name = "contribute";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contribute);
        oprot.WriteFieldEnd();
      }
      // The ID, not the block's position, identifies the field to the reader; the blocks here are
      // kept in ascending ID order, with the manifesto at 9 after the counters.
      if (Manifesto != null && __isset.manifesto) {
        field.Name = "manifesto";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Manifesto);
        oprot.WriteFieldEnd();
      }
      if (__isset.image) {
        field.Name = "image";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Image);
        oprot.WriteFieldEnd();
      }
      // Like image, sex is sent whenever flagged, even with value 0.
      if (__isset.sex) {
        field.Name = "sex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sex);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct for the reader's loop, which otherwise keeps reading bytes
      // as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClanOfficerResponse(");
      __sb.Append("User_name: ");
      // Strings are appended directly, so null shows as empty text. Numbers print even when unset,
      // so a 0 here may mean absent; check __isset to tell.
      __sb.Append(User_name);
      __sb.Append(",Officer_name: ");
      __sb.Append(Officer_name);
      __sb.Append(",Officer_name2: ");
      __sb.Append(Officer_name2);
      __sb.Append(",ReqType: ");
      __sb.Append(ReqType);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",Vote_num: ");
      __sb.Append(Vote_num);
      __sb.Append(",Vote_contribute: ");
      __sb.Append(Vote_contribute);
      __sb.Append(",Contribute: ");
      __sb.Append(Contribute);
      __sb.Append(",Manifesto: ");
      __sb.Append(Manifesto);
      __sb.Append(",Image: ");
      __sb.Append(Image);
      __sb.Append(",Sex: ");
      __sb.Append(Sex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
