/*
 * Holds a count and a list of MorrowAwardResponse entries and moves them to and from a Thrift
 * protocol stream. Each property setter also raises the matching flag in __isset, and Write emits
 * only flagged fields, so a value counts as present only once it has been assigned. Read walks the
 * incoming fields by ID, decodes the two it knows when their wire type matches, and skips
 * everything else. Each list element is decoded by its own MorrowAwardResponse.Read, which
 * consumes exactly one nested struct from the shared stream.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class MorrowAwardListResponse : Thrift.Protocol.TBase
  {
    private int _checkedNum;
    private System.Collections.Generic.List<MorrowAwardResponse> _resourceList;

    public int CheckedNum
    {
      get
      {
        return _checkedNum;
      }
      set
      {
        // Raising the flag here is what makes Write send field 1; assigning 0 still counts as set
        // and is written.
        __isset.checkedNum = true;
        this._checkedNum = value;
      }
    }

    public System.Collections.Generic.List<MorrowAwardResponse> ResourceList
    {
      get
      {
        return _resourceList;
      }
      set
      {
        __isset.resourceList = true;
        this._resourceList = value;
      }
    }


    /// <summary>
    /// This is a public field of struct type, not a property, so callers can clear a flag in place,
    /// for example __isset.checkedNum = false, to keep a value out of Write while it stays in
    /// memory.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool checkedNum;
      public bool resourceList;
    }

    public MorrowAwardListResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct; without this check the loop would try to decode past
        // the last field.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CheckedNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 2 keeps only the last
                // occurrence's elements.
                ResourceList = new System.Collections.Generic.List<MorrowAwardResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  MorrowAwardResponse _elem3;
                  _elem3 = new MorrowAwardResponse();
                  _elem3.Read(iprot);
                  ResourceList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MorrowAwardListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.checkedNum) {
        field.Name = "checkedNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CheckedNum);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: a list assigned as null still raises the flag, but it is left out
      // instead of being dereferenced.
      if (ResourceList != null && __isset.resourceList) {
        field.Name = "resourceList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header count comes from Count before iterating; with 2 entries the stream gets a
          // Struct list header of 2 followed by two nested structs, and a null entry would fail at
          // its Write call.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ResourceList.Count));
          foreach (MorrowAwardResponse _iter4 in ResourceList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MorrowAwardListResponse(");
      __sb.Append("CheckedNum: ");
      __sb.Append(CheckedNum);
      __sb.Append(",ResourceList: ");
      // Append receives the List object itself, so the output shows what List.ToString returns
      // rather than the elements.
      __sb.Append(ResourceList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
