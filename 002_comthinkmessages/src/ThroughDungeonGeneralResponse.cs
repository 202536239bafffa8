/*
 * Holds an id, a name, two integer counts and a fight flag, and moves them across a Thrift
 * protocol as fields 1 to 5. Property setters mark __isset, Read assigns through those setters,
 * and Write sends only flagged fields. ThroughFightResponse carries this record as its field 1. It
 * calls this Read and Write between its own field begin and end calls, so both must keep the same
 * layout.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class ThroughDungeonGeneralResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Value-type fields default to 0 or false. Without the __isset flags, Write could not tell an
    /// explicit zero from a value that was never set.
    /// </summary>
    private int _general_id;
    private string _generalName;
    private int _checkPointsNum;
    private int _imageID;
    private bool _isCanFight;

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        // Example: General_id = 0 sets the flag, so Write still emits id 1 with value 0. A fresh
        // instance with no assignment emits nothing for id 1, although its getter also returns 0.
        __isset.general_id = true;
        this._general_id = value;
      }
    }

    public string GeneralName
    {
      get
      {
        return _generalName;
      }
      set
      {
        __isset.generalName = true;
        this._generalName = value;
      }
    }

    public int CheckPointsNum
    {
      get
      {
        return _checkPointsNum;
      }
      set
      {
        __isset.checkPointsNum = true;
        this._checkPointsNum = value;
      }
    }

    public int ImageID
    {
      get
      {
        return _imageID;
      }
      set
      {
        __isset.imageID = true;
        this._imageID = value;
      }
    }

    public bool IsCanFight
    {
      get
      {
        return _isCanFight;
      }
      set
      {
        __isset.isCanFight = true;
        this._isCanFight = value;
      }
    }


    /// <summary>
    /// The shown code only ever sets these flags to true, through the setters. A field once
    /// assigned is therefore written on every later Write unless a caller clears its flag directly.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool general_id;
      public bool generalName;
      public bool checkPointsNum;
      public bool imageID;
      public bool isCanFight;
    }

    public ThroughDungeonGeneralResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reading stops at the Stop marker. Ids 1 to 5 are accepted only with their expected types:
      // I32, String, I32, I32 and Bool. Any other type is skipped, which keeps the stream aligned
      // for the next field.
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
              General_id = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              GeneralName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CheckPointsNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ImageID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // A value under id 5 with any wire type other than Bool is skipped, so IsCanFight
            // keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsCanFight = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ThroughDungeonGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The integer fields have no null check because an int cannot be null, so the flag alone
      // decides whether they are sent.
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      // A string field needs both checks, because a name that was flagged but assigned null must
      // not reach WriteString.
      if (GeneralName != null && __isset.generalName) {
        field.Name = "generalName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GeneralName);
        oprot.WriteFieldEnd();
      }
      if (__isset.checkPointsNum) {
        field.Name = "checkPointsNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CheckPointsNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.imageID) {
        field.Name = "imageID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ImageID);
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanFight) {
        field.Name = "isCanFight";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsCanFight);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ThroughDungeonGeneralResponse(");
      __sb.Append("General_id: ");
      // The integers and the bool print values even when they were never set, so this text cannot
      // show which fields were actually present.
      __sb.Append(General_id);
      __sb.Append(",GeneralName: ");
      __sb.Append(GeneralName);
      __sb.Append(",CheckPointsNum: ");
      __sb.Append(CheckPointsNum);
      __sb.Append(",ImageID: ");
      __sb.Append(ImageID);
      __sb.Append(",IsCanFight: ");
      __sb.Append(IsCanFight);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
