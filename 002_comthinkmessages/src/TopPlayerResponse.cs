/*
 * Holds one element of TopTypeResponse's Top list: two integer ids, two names and one integer,
 * exchanged as Thrift fields 1 to 5. TopTypeResponse calls this Read and Write once per list
 * element, so each entry carries its own fields and Stop marker on the wire. Setters set __isset,
 * and Read assigns through those setters. Write emits flagged values, and the names must also be
 * non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class TopPlayerResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Fields are matched by id, not by position, so the order of cases in Read need not follow the
    /// order Write uses. Changing an id, however, breaks agreement with any peer that uses the
    /// other numbering.
    /// </summary>
    private int _top_id;
    private int _user_id;
    private string _user_name;
    private string _top_name;
    private int _contrast;

    public int Top_id
    {
      get
      {
        return _top_id;
      }
      set
      {
        __isset.top_id = true;
        this._top_id = value;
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

    public string User_name
    {
      get
      {
        return _user_name;
      }
      set
      {
        __isset.user_name = true;
        this._user_name = value;
      }
    }

    public string Top_name
    {
      get
      {
        return _top_name;
      }
      set
      {
        __isset.top_name = true;
        this._top_name = value;
      }
    }

    public int Contrast
    {
      get
      {
        return _contrast;
      }
      set
      {
        __isset.contrast = true;
        this._contrast = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool top_id;
      public bool user_id;
      public bool user_name;
      public bool top_name;
      public bool contrast;
    }

    public TopPlayerResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // When this runs for a list element, the Stop marker found here ends only this entry, and
        // the enclosing loop in TopTypeResponse moves on to the next one.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Top_id = iprot.ReadI32();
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
            // Both name fields require the String wire type. A name sent under another type is
            // skipped and stays null in a fresh instance.
            if (field.Type == Thrift.Protocol.TType.String) {
              User_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Top_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Contrast = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TopPlayerResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: an entry with Top_id = 3, User_id = 10 and Contrast = 0 all set, but no names,
      // writes ids 1, 2 and 5 and then Stop.
      if (__isset.top_id) {
        field.Name = "top_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Top_id);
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
      // A name is written only when it was assigned and is not null. Assigning null after a value
      // removes the text from the output but keeps the flag set.
      if (User_name != null && __isset.user_name) {
        field.Name = "user_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name);
        oprot.WriteFieldEnd();
      }
      if (Top_name != null && __isset.top_name) {
        field.Name = "top_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Top_name);
        oprot.WriteFieldEnd();
      }
      if (__isset.contrast) {
        field.Name = "contrast";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contrast);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TopPlayerResponse(");
      __sb.Append("Top_id: ");
      __sb.Append(Top_id);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(",User_name: ");
      __sb.Append(User_name);
      __sb.Append(",Top_name: ");
      __sb.Append(Top_name);
      __sb.Append(",Contrast: ");
      // Contrast prints 0 both when it was set to 0 and when it was never set.
      __sb.Append(Contrast);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
