/*
 * Holds one entry of three optional values, two 32-bit integers and a string, and moves it to and
 * from a Thrift protocol. Each setter raises the matching __isset flag, and Write sends only
 * flagged fields, in ID order 1 to 3. Read assigns through the same setters, so a decoded message
 * keeps the same flags for a round trip. Read accepts fields in any order and skips IDs it does
 * not know or whose wire type does not match.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class HaremOperateResponse : Thrift.Protocol.TBase
  {
    private int _color;
    private int _haremID;
    private string _message;

    public int Color
    {
      get
      {
        return _color;
      }
      set
      {
        __isset.color = true;
        this._color = value;
      }
    }

    public int HaremID
    {
      get
      {
        return _haremID;
      }
      set
      {
        __isset.haremID = true;
        this._haremID = value;
      }
    }

    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }


    /// <summary>
    /// This field is public and mutable: clearing a flag here keeps the value in place but stops
    /// Write from sending it.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool color;
      public bool haremID;
      public bool message;
    }

    public HaremOperateResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker written by WriteFieldStop in Write is the only exit from this loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Color = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              HaremID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Message = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This is called after every field, including skipped ones, so that each ReadFieldBegin is
        // paired in the protocol's field state.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HaremOperateResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused; its name, type and ID are overwritten before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.color) {
        field.Name = "color";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Color);
        oprot.WriteFieldEnd();
      }
      if (__isset.haremID) {
        field.Name = "haremID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HaremID);
        oprot.WriteFieldEnd();
      }
      // Only Message needs a null check, since a flagged but null string cannot be written; the
      // two int fields are always writable once flagged.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("HaremOperateResponse(");
      __sb.Append("Color: ");
      __sb.Append(Color);
      __sb.Append(",HaremID: ");
      __sb.Append(HaremID);
      __sb.Append(",Message: ");
      __sb.Append(Message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
