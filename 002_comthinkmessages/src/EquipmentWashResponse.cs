/*
 * Bundles up to nine optional nested responses and an integer ResType into one Thrift struct with
 * field IDs 1 through 10, and converts the whole tree to and from a protocol stream. For each
 * struct field, Read allocates the matching response type and hands the stream to that object's
 * Read, so decoding recurses into the nested messages. Write emits, in ascending ID order, every
 * field whose __isset flag is set (and, for references, whose value is non-null), calling each
 * nested Write in turn. Nothing limits how many fields are present at once.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipmentWashResponse : Thrift.Protocol.TBase
  {
    private EquipmentBatchWashResponse _equipmentBatchWashResponse;
    private EquipmentCompleteBatchWashResponse _equipmentCompleteBatchWashResponse;
    private EquipmentNormalWashResponse _equipmentNormalWashResponse;
    private EquipmentWashBaseDataResponse _equipmentWashBaseDataResponse;
    private EquipmentWashOpenResponse _equipmentWashOpenResponse;
    private EquipmentWashUpgradeResponse _equipmentWashUpgradeResponse;
    private InEquipmentBatchWashResponse _inEquipmentBatchWashResponse;
    /// <summary>
    /// This is the only scalar in the struct, sent as field 8. As an int it defaults to 0, so
    /// __isset.resType is what tells an explicit 0 apart from absence.
    /// </summary>
    private int _resType;
    private WashStoneBuyResponse _washStoneBuyResponse;
    private WashStoneShopResponse _washStoneShopResponse;

    public EquipmentBatchWashResponse EquipmentBatchWashResponse
    {
      get
      {
        return _equipmentBatchWashResponse;
      }
      set
      {
        // Setting a nested response marks it present. Only the reference is stored, so later
        // changes to that object show up in the next Write.
        __isset.equipmentBatchWashResponse = true;
        this._equipmentBatchWashResponse = value;
      }
    }

    public EquipmentCompleteBatchWashResponse EquipmentCompleteBatchWashResponse
    {
      get
      {
        return _equipmentCompleteBatchWashResponse;
      }
      set
      {
        __isset.equipmentCompleteBatchWashResponse = true;
        this._equipmentCompleteBatchWashResponse = value;
      }
    }

    public EquipmentNormalWashResponse EquipmentNormalWashResponse
    {
      get
      {
        return _equipmentNormalWashResponse;
      }
      set
      {
        __isset.equipmentNormalWashResponse = true;
        this._equipmentNormalWashResponse = value;
      }
    }

    public EquipmentWashBaseDataResponse EquipmentWashBaseDataResponse
    {
      get
      {
        return _equipmentWashBaseDataResponse;
      }
      set
      {
        __isset.equipmentWashBaseDataResponse = true;
        this._equipmentWashBaseDataResponse = value;
      }
    }

    public EquipmentWashOpenResponse EquipmentWashOpenResponse
    {
      get
      {
        return _equipmentWashOpenResponse;
      }
      set
      {
        __isset.equipmentWashOpenResponse = true;
        this._equipmentWashOpenResponse = value;
      }
    }

    public EquipmentWashUpgradeResponse EquipmentWashUpgradeResponse
    {
      get
      {
        return _equipmentWashUpgradeResponse;
      }
      set
      {
        __isset.equipmentWashUpgradeResponse = true;
        this._equipmentWashUpgradeResponse = value;
      }
    }

    public InEquipmentBatchWashResponse InEquipmentBatchWashResponse
    {
      get
      {
        return _inEquipmentBatchWashResponse;
      }
      set
      {
        __isset.inEquipmentBatchWashResponse = true;
        this._inEquipmentBatchWashResponse = value;
      }
    }

    public int ResType
    {
      get
      {
        return _resType;
      }
      set
      {
        __isset.resType = true;
        this._resType = value;
      }
    }

    public WashStoneBuyResponse WashStoneBuyResponse
    {
      get
      {
        return _washStoneBuyResponse;
      }
      set
      {
        __isset.washStoneBuyResponse = true;
        this._washStoneBuyResponse = value;
      }
    }

    public WashStoneShopResponse WashStoneShopResponse
    {
      get
      {
        return _washStoneShopResponse;
      }
      set
      {
        __isset.washStoneShopResponse = true;
        this._washStoneShopResponse = value;
      }
    }


    /// <summary>
    /// There is one flag per field, and all start false. The setters are the only code here that
    /// turns them on.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool equipmentBatchWashResponse;
      public bool equipmentCompleteBatchWashResponse;
      public bool equipmentNormalWashResponse;
      public bool equipmentWashBaseDataResponse;
      public bool equipmentWashOpenResponse;
      public bool equipmentWashUpgradeResponse;
      public bool inEquipmentBatchWashResponse;
      public bool resType;
      public bool washStoneBuyResponse;
      public bool washStoneShopResponse;
    }

    public EquipmentWashResponse() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // The loop has no count and ends only when a Stop field is read. Fields may arrive in any
      // order, and each is matched by its ID.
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
              // Nested structs are allocated fresh and assigned before their Read runs, so the
              // flag is raised even when the nested body holds no fields. An
              // EquipmentBatchWashResponse read that way keeps a null WashDataList.
              EquipmentBatchWashResponse = new EquipmentBatchWashResponse();
              EquipmentBatchWashResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 2 wraps a single BagResponse, and its Read likewise assigns the object
              // before reading into it.
              EquipmentCompleteBatchWashResponse = new EquipmentCompleteBatchWashResponse();
              EquipmentCompleteBatchWashResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 3's nested Read takes just a BagResponse from its field 1 and skips any
              // other field.
              EquipmentNormalWashResponse = new EquipmentNormalWashResponse();
              EquipmentNormalWashResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // EquipmentWashBaseDataResponse reads its two I32 settings here. It returns once it
              // meets its own stop field, which hands control back to this loop.
              EquipmentWashBaseDataResponse = new EquipmentWashBaseDataResponse();
              EquipmentWashBaseDataResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Field 5's nested Read fills a BagResponse and an InstanceId, and either may be
              // absent.
              EquipmentWashOpenResponse = new EquipmentWashOpenResponse();
              EquipmentWashOpenResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // Fields 6, 7, 9 and 10 follow the same pattern: assign the new object, then read
              // into it, each with its own type.
              EquipmentWashUpgradeResponse = new EquipmentWashUpgradeResponse();
              EquipmentWashUpgradeResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              InEquipmentBatchWashResponse = new InEquipmentBatchWashResponse();
              InEquipmentBatchWashResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            // ResType is the only field read inline. Any wire type other than I32 with ID 8 is
            // skipped, and ResType keeps its old value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              ResType = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              WashStoneBuyResponse = new WashStoneBuyResponse();
              WashStoneBuyResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              WashStoneShopResponse = new WashStoneShopResponse();
              WashStoneShopResponse.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skip consumes the whole value for the given type, including nested structs and
            // containers, so an unknown field 11 does not throw the rest of the read out of step.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every decoded or skipped field, which keeps begin and end calls
        // balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipmentWashResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // One TField object is reused for every header; only Name, Type and ID are rewritten for
      // each field.
      if (EquipmentBatchWashResponse != null && __isset.equipmentBatchWashResponse) {
        field.Name = "equipmentBatchWashResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The nested Write writes its own struct begin, fields, stop and struct end inside this
        // field.
        EquipmentBatchWashResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EquipmentCompleteBatchWashResponse != null && __isset.equipmentCompleteBatchWashResponse) {
        field.Name = "equipmentCompleteBatchWashResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        EquipmentCompleteBatchWashResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EquipmentNormalWashResponse != null && __isset.equipmentNormalWashResponse) {
        field.Name = "equipmentNormalWashResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        EquipmentNormalWashResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EquipmentWashBaseDataResponse != null && __isset.equipmentWashBaseDataResponse) {
        field.Name = "equipmentWashBaseDataResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        EquipmentWashBaseDataResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EquipmentWashOpenResponse != null && __isset.equipmentWashOpenResponse) {
        field.Name = "equipmentWashOpenResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        EquipmentWashOpenResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EquipmentWashUpgradeResponse != null && __isset.equipmentWashUpgradeResponse) {
        field.Name = "equipmentWashUpgradeResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        EquipmentWashUpgradeResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InEquipmentBatchWashResponse != null && __isset.inEquipmentBatchWashResponse) {
        field.Name = "inEquipmentBatchWashResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        InEquipmentBatchWashResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Example: with EquipmentNormalWashResponse set and ResType = 2, Write emits field 3 as a
      // struct, then field 8 as I32 2, then stop. The order follows the IDs, not the order in
      // which the setters were called.
      if (__isset.resType) {
        field.Name = "resType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ResType);
        oprot.WriteFieldEnd();
      }
      if (WashStoneBuyResponse != null && __isset.washStoneBuyResponse) {
        field.Name = "washStoneBuyResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        WashStoneBuyResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (WashStoneShopResponse != null && __isset.washStoneShopResponse) {
        field.Name = "washStoneShopResponse";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        WashStoneShopResponse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The outer struct is closed after all ten checks, so an instance with nothing set encodes
      // as just a stop field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipmentWashResponse(");
      __sb.Append("EquipmentBatchWashResponse: ");
      // Each nested response is printed through its own ToString when non-null and as <null>
      // otherwise, so the text nests the same way the structs do.
      __sb.Append(EquipmentBatchWashResponse== null ? "<null>" : EquipmentBatchWashResponse.ToString());
      __sb.Append(",EquipmentCompleteBatchWashResponse: ");
      __sb.Append(EquipmentCompleteBatchWashResponse== null ? "<null>" : EquipmentCompleteBatchWashResponse.ToString());
      __sb.Append(",EquipmentNormalWashResponse: ");
      __sb.Append(EquipmentNormalWashResponse== null ? "<null>" : EquipmentNormalWashResponse.ToString());
      __sb.Append(",EquipmentWashBaseDataResponse: ");
      __sb.Append(EquipmentWashBaseDataResponse== null ? "<null>" : EquipmentWashBaseDataResponse.ToString());
      __sb.Append(",EquipmentWashOpenResponse: ");
      __sb.Append(EquipmentWashOpenResponse== null ? "<null>" : EquipmentWashOpenResponse.ToString());
      __sb.Append(",EquipmentWashUpgradeResponse: ");
      __sb.Append(EquipmentWashUpgradeResponse== null ? "<null>" : EquipmentWashUpgradeResponse.ToString());
      __sb.Append(",InEquipmentBatchWashResponse: ");
      __sb.Append(InEquipmentBatchWashResponse== null ? "<null>" : InEquipmentBatchWashResponse.ToString());
      __sb.Append(",ResType: ");
      // ResType prints as its stored number whether or not it was set.
      __sb.Append(ResType);
      __sb.Append(",WashStoneBuyResponse: ");
      __sb.Append(WashStoneBuyResponse== null ? "<null>" : WashStoneBuyResponse.ToString());
      __sb.Append(",WashStoneShopResponse: ");
      __sb.Append(WashStoneShopResponse== null ? "<null>" : WashStoneShopResponse.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
