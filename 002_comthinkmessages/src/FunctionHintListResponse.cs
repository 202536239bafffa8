/*
 * Defines a message that carries a list of FunctionHintResponse entries and moves it to and from a
 * Thrift protocol stream. The ListHint setter records that the list was supplied. Write uses that
 * record to decide whether to emit field 1, and emits each element through the element's own
 * Write. Read rebuilds the list by calling Read on a fresh element for each entry the stream
 * announces.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class FunctionHintListResponse : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Starts as null. A new instance therefore has no list until a caller assigns one or Read
    /// fills it.
    /// </summary>
    private System.Collections.Generic.List<FunctionHintResponse> _listHint;

    public System.Collections.Generic.List<FunctionHintResponse> ListHint
    {
      get
      {
        return _listHint;
      }
      set
      {
        // The flag is raised even when value is null. Write still emits nothing in that case,
        // because it checks both the flag and the reference.
        __isset.listHint = true;
        this._listHint = value;
      }
    }


    /// <summary>
    /// This is a public field, not a property, so callers can change its flags in place, for
    /// example clearing listHint to stop Write from sending the list.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool listHint;
    }

    public FunctionHintListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Any list held before is replaced, not appended to. Assigning through the
                // property also raises the listHint flag.
                ListHint = new System.Collections.Generic.List<FunctionHintResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // The loop runs the count from the list header. A count of 0 leaves an empty but
                // flagged list, which Write would send back as a zero-length list.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  FunctionHintResponse _elem3;
                  _elem3 = new FunctionHintResponse();
                  _elem3.Read(iprot);
                  ListHint.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 of another type is consumed without being stored, so the stream stays
              // aligned for the fields that follow.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FunctionHintListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both tests must pass. A flagged null list and an unflagged list are both left off the
      // wire.
      if (ListHint != null && __isset.listHint) {
        field.Name = "listHint";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current Count. The loop below must
          // therefore write exactly that many structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ListHint.Count));
          foreach (FunctionHintResponse _iter4 in ListHint)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FunctionHintListResponse(");
      __sb.Append("ListHint: ");
      // List<T> does not override ToString, so this appends the list's type name, not its
      // elements.
      __sb.Append(ListHint);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
