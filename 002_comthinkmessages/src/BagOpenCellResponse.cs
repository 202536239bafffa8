/*
 * Holds one integer index and converts it to and from the Thrift wire format as field 1. Assigning
 * Index raises __isset.index. Write sends the field only while that flag is true, and Read sets it
 * through the same setter when an I32 field 1 arrives.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class BagOpenCellResponse : Thrift.Protocol.TBase
  {
    private int _index;

    public int Index
    {
      get
      {
        return _index;
      }
      set
      {
        __isset.index = true;
        this._index = value;
      }
    }


    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool index;
    }

    public BagOpenCellResponse() {
    }

    /// <summary>
    /// Field 1 with a non-I32 type, and every other ID, is skipped. If no valid field 1 arrives,
    /// Index keeps its earlier value, which is 0 for a new object.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BagOpenCellResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Index = 0 counts as assigned and is written. Only an index that was never assigned, or
      // whose flag was cleared, is omitted.
      if (__isset.index) {
        field.Name = "index";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BagOpenCellResponse(");
      __sb.Append("Index: ");
      __sb.Append(Index);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
