/*
 * Wraps a list of UpdateGeneralPropertyResponse objects as Thrift field 1. Read creates the list
 * and lets each element decode itself from the same protocol in turn. Write emits a Struct list
 * header with the element count, followed by each element's own Write. Nothing is written for the
 * list unless its __isset flag is true and it is non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class UpdateGeneralPropertyListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<UpdateGeneralPropertyResponse> _generalList;

    public System.Collections.Generic.List<UpdateGeneralPropertyResponse> GeneralList
    {
      get
      {
        return _generalList;
      }
      set
      {
        __isset.generalList = true;
        this._generalList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool generalList;
    }

    public UpdateGeneralPropertyListResponse() {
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
            // A field 1 that is not a List on the wire is skipped, and GeneralList keeps its
            // previous value.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Assigning through the setter both replaces any earlier list and flags it, even
                // when the incoming list turns out to be empty.
                GeneralList = new System.Collections.Generic.List<UpdateGeneralPropertyResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  // Each element is a fresh object, so its flags reflect only the fields present
                  // in its own encoding.
                  UpdateGeneralPropertyResponse _elem3;
                  _elem3 = new UpdateGeneralPropertyResponse();
                  _elem3.Read(iprot);
                  GeneralList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UpdateGeneralPropertyListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A list set to null is flagged by the setter but skipped here, so nothing is sent for field
      // 1.
      if (GeneralList != null && __isset.generalList) {
        field.Name = "generalList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count comes from GeneralList.Count just before the loop, so it matches the
          // number of element structs written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GeneralList.Count));
          foreach (UpdateGeneralPropertyResponse _iter4 in GeneralList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UpdateGeneralPropertyListResponse(");
      __sb.Append("GeneralList: ");
      __sb.Append(GeneralList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
