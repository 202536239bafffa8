/*
 * Holds two independent lists of GeneralResponse structs under Thrift field IDs 1 and 2, and moves
 * them to and from a TProtocol. Each list is read by taking the element count from its header and
 * calling GeneralResponse.Read that many times. Each is written as a Struct-typed header followed
 * by each element's Write. Either list is sent only when its __isset flag is raised and it is
 * non-null, so one side can travel without the other.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class PlayerCompare2Response : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Both lists start null, and assigning either through its property raises only its own flag.
    /// </summary>
    private System.Collections.Generic.List<GeneralResponse> _sourceList;
    private System.Collections.Generic.List<GeneralResponse> _targetList;

    public System.Collections.Generic.List<GeneralResponse> SourceList
    {
      get
      {
        return _sourceList;
      }
      set
      {
        __isset.sourceList = true;
        this._sourceList = value;
      }
    }

    public System.Collections.Generic.List<GeneralResponse> TargetList
    {
      get
      {
        return _targetList;
      }
      set
      {
        __isset.targetList = true;
        this._targetList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool sourceList;
      public bool targetList;
    }

    public PlayerCompare2Response() {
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
                // Replaces the list rather than appending, so a reused instance does not keep
                // earlier entries.
                SourceList = new System.Collections.Generic.List<GeneralResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  GeneralResponse _elem3;
                  _elem3 = new GeneralResponse();
                  _elem3.Read(iprot);
                  SourceList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Same procedure as field 1 with separate counters, so the two lists never share
                // elements.
                TargetList = new System.Collections.Generic.List<GeneralResponse>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                // Example: headers of 3 and 1 produce a SourceList with three entries and a
                // TargetList with one. A field 2 arriving before field 1 is handled the same way,
                // since the switch matches by ID.
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  GeneralResponse _elem6;
                  _elem6 = new GeneralResponse();
                  _elem6.Read(iprot);
                  TargetList.Add(_elem6);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerCompare2Response");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null or unflagged list is left out. The reader then keeps SourceList at its previous
      // value, which is null for a fresh instance.
      if (SourceList != null && __isset.sourceList) {
        field.Name = "sourceList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, SourceList.Count));
          foreach (GeneralResponse _iter7 in SourceList)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Written after field 1 so the output is in ID order, though Read accepts either order.
      if (TargetList != null && __isset.targetList) {
        field.Name = "targetList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, TargetList.Count));
          foreach (GeneralResponse _iter8 in TargetList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unset lists are null and print as nothing after their labels.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerCompare2Response(");
      __sb.Append("SourceList: ");
      __sb.Append(SourceList);
      __sb.Append(",TargetList: ");
      __sb.Append(TargetList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
