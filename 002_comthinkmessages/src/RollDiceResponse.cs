/*
 * Holds the outcome of a roll: a list of int points, a list of ResourceResponse awards and an int
 * gold amount, each optional and tracked in __isset. Write emits each list as a Thrift list header
 * carrying element type and count, followed by the elements; awards delegate to
 * ResourceResponse.Write. Read mirrors this by building new lists and calling
 * ResourceResponse.Read once per element. Lists are written only when they are both flagged and
 * non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class RollDiceResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<int> _rollPoints;
    private System.Collections.Generic.List<ResourceResponse> _award;
    private int _consume_gold;

    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public System.Collections.Generic.List<int> RollPoints
    {
      get
      {
        return _rollPoints;
      }
      set
      {
        // The list is stored by reference, so later changes made through the caller's reference
        // show up in the next Write.
        __isset.rollPoints = true;
        this._rollPoints = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="ResourceResponse"/>
    /// </summary>
    public System.Collections.Generic.List<ResourceResponse> Award
    {
      get
      {
        return _award;
      }
      set
      {
        __isset.award = true;
        this._award = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="int"/>
    /// </summary>
    public int Consume_gold
    {
      get
      {
        return _consume_gold;
      }
      set
      {
        __isset.consume_gold = true;
        this._consume_gold = value;
      }
    }
    
    
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool rollPoints;
      public bool award;
      public bool consume_gold;
    }
    
    public RollDiceResponse() {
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
                // A new list replaces any existing one, so points from an earlier Read are not
                // appended to.
                RollPoints = new System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                // The element count comes from the list header and each element is read as an I32;
                // e.g. header (I32, 3) followed by 4, 2, 6 yields RollPoints [4, 2, 6].
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  int _elem10 = 0;
                  _elem10 = iprot.ReadI32();
                  RollPoints.Add(_elem10);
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
                Award = new System.Collections.Generic.List<ResourceResponse>();
                Thrift.Protocol.TList _list11 = iprot.ReadListBegin();
                for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                {
                  ResourceResponse _elem13 = new ResourceResponse ();
                  _elem13 = new ResourceResponse();
                  // Each nested Read consumes the element's fields through its own stop marker,
                  // leaving the stream at the next element or at the list end.
                  _elem13.Read(iprot);
                  Award.Add(_elem13);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Consume_gold = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RollDiceResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (RollPoints != null && __isset.rollPoints) {
        field.Name = "rollPoints";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from RollPoints.Count before iterating; changing the list
          // while the foreach runs throws from the enumerator.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, RollPoints.Count));
          foreach (int _iter14 in RollPoints)
          {
            oprot.WriteI32(_iter14);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Award != null && __isset.award) {
        field.Name = "award";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Elements are written as nested structs; each must be non-null, since Write is called
          // on it directly.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Award.Count));
          foreach (ResourceResponse _iter15 in Award)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Consume_gold is a value type, so only its flag decides whether it is written.
      if (__isset.consume_gold) {
        field.Name = "consume_gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Consume_gold);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// The lists are appended through their own ToString, not element by element.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RollDiceResponse(");
      __sb.Append("RollPoints: ");
      __sb.Append(RollPoints);
      __sb.Append(",Award: ");
      __sb.Append(Award);
      __sb.Append(",Consume_gold: ");
      __sb.Append(Consume_gold);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
