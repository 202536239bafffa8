/*
 * Pairs a general ID with an optional nested DungeonGeneralModelResponse and is the element type
 * of the list in DungeonGeneralListResponse. Read and Write use the same flag-and-ID scheme as the
 * other messages here, handing the nested model its own Read and Write on the same protocol.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DungeonGeneralResponse : Thrift.Protocol.TBase
  {
    private DungeonGeneralModelResponse _dungeonGeneralModelResponse;
    /// <summary>
    /// Kept apart from the nested model's own General_id; no code links the two, so each is set and
    /// sent on its own.
    /// </summary>
    private int _general_id;

    public DungeonGeneralModelResponse DungeonGeneralModelResponse
    {
      get
      {
        return _dungeonGeneralModelResponse;
      }
      set
      {
        __isset.dungeonGeneralModelResponse = true;
        this._dungeonGeneralModelResponse = value;
      }
    }

    public int General_id
    {
      get
      {
        return _general_id;
      }
      set
      {
        __isset.general_id = true;
        this._general_id = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool dungeonGeneralModelResponse;
      public bool general_id;
    }

    public DungeonGeneralResponse() {
    }

    /// <summary>
    /// Reads until a Stop field; ID 1 must be a Struct and ID 2 an I32, and anything else is
    /// skipped, leaving the property and its flag untouched.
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The fresh model is assigned through the setter before reading its own fields, so
              // it replaces any earlier model and is flagged even if it arrives with no fields.
              DungeonGeneralModelResponse = new DungeonGeneralModelResponse();
              DungeonGeneralModelResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              General_id = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DungeonGeneralResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The nested model is written only when flagged and non-null, as a struct field whose body
      // is the model's own Write, stop marker included.
      if (DungeonGeneralModelResponse != null && __isset.dungeonGeneralModelResponse) {
        field.Name = "dungeonGeneralModelResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        DungeonGeneralModelResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.general_id) {
        field.Name = "general_id";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(General_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DungeonGeneralResponse(");
      __sb.Append("DungeonGeneralModelResponse: ");
      // Shows <null> for a missing model instead of an empty entry.
      __sb.Append(DungeonGeneralModelResponse== null ? "<null>" : DungeonGeneralModelResponse.ToString());
      __sb.Append(",General_id: ");
      __sb.Append(General_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
