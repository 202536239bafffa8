/*
 * Carries a collect type code and a list of WorldCollectResponse entries over a Thrift protocol.
 * Write frames the list with its element type (Struct) and count, then lets each entry write
 * itself. Read rebuilds the list by reading exactly that many entries, each through
 * WorldCollectResponse.Read. Setters record presence in __isset, and the list is written only when
 * it is both flagged and non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class WorldCollectListResponse : Thrift.Protocol.TBase
  {
    private int _collectType;
    private System.Collections.Generic.List<WorldCollectResponse> _worldCollectList;

    public int CollectType
    {
      get
      {
        return _collectType;
      }
      set
      {
        __isset.collectType = true;
        this._collectType = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so entries added after assignment are included in
    /// the next Write. The setter flags the field even when given null.
    /// </summary>
    public System.Collections.Generic.List<WorldCollectResponse> WorldCollectList
    {
      get
      {
        return _worldCollectList;
      }
      set
      {
        __isset.worldCollectList = true;
        this._worldCollectList = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool collectType;
      public bool worldCollectList;
    }

    public WorldCollectListResponse() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              CollectType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list is created each time field 2 appears, replacing any earlier list
                // rather than appending to it. A count of 0 yields an empty, non-null list, which
                // Write sends back as an empty list.
                WorldCollectList = new System.Collections.Generic.List<WorldCollectResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                // Runs exactly the count from the list header. For example, a count of 3 reads
                // three nested structs, each ending at its own Stop marker.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  WorldCollectResponse _elem3;
                  _elem3 = new WorldCollectResponse();
                  _elem3.Read(iprot);
                  WorldCollectList.Add(_elem3);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("WorldCollectListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.collectType) {
        field.Name = "collectType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CollectType);
        oprot.WriteFieldEnd();
      }
      // Assigning null through the setter still sets the flag, so the null check is what keeps
      // field 2 out of the output.
      if (WorldCollectList != null && __isset.worldCollectList) {
        field.Name = "worldCollectList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header's count comes from WorldCollectList.Count before iterating. Every element
          // must be non-null, since each is written by calling its own Write.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, WorldCollectList.Count));
          foreach (WorldCollectResponse _iter4 in WorldCollectList)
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("WorldCollectListResponse(");
      __sb.Append("CollectType: ");
      __sb.Append(CollectType);
      __sb.Append(",WorldCollectList: ");
      // StringBuilder.Append(object) calls List.ToString, which gives the list's type name, not
      // its entries. A null list appends nothing.
      __sb.Append(WorldCollectList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
