/*
 * Carries twenty values describing a device, its graphics hardware, processor, screen and memory
 * as a Thrift struct, mixing strings with 32-bit integers. As in the other messages, each setter
 * raises a flag in __isset, Read assigns arriving fields through those setters, and Write emits
 * fields 1 to 20 in ID order followed by a field stop. The string fields add one rule: Write sends
 * a string only when it is both flagged and non-null, so assigning null marks the field as set yet
 * keeps it off the wire. ToString lists all twenty values regardless of flags.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class DataCollectionRequest : Thrift.Protocol.TBase
  {
    /// <summary>
    /// String backing fields start as null and integer ones as 0. Until a setter runs, each getter
    /// returns that default and the field is not written.
    /// </summary>
    private string _application;
    private string _deviceModel;
    private string _deviceName;
    private string _deviceType;
    private string _deviceUniqueIdentifier;
    /// <summary>
    /// Integer fields (IDs 6, 9, 11, 12, 13, 15 and 17 to 20) go out as 32-bit values exactly as
    /// held, with no range check, so a negative int is written as given.
    /// </summary>
    private int _graphicsDeviceID;
    private string _graphicsDeviceName;
    private string _graphicsDeviceVendor;
    private int _graphicsDeviceVendorID;
    private string _graphicsDeviceVersion;
    private int _graphicsMemorySize;
    private int _graphicsPixelFillrate;
    private int _graphicsShaderLevel;
    private string _operatingSystem;
    private int _processorCount;
    private string _processorType;
    private int _screenHeight;
    private int _screenWidth;
    private int _supportedRenderTargetCount;
    private int _systemMemorySize;

    /// <summary>
    /// Setters store the reference as given and flag the field even when the value is null or
    /// empty. An empty string is written; a null one is not (see Write).
    /// </summary>
    public string Application
    {
      get
      {
        return _application;
      }
      set
      {
        __isset.application = true;
        this._application = value;
      }
    }

    public string DeviceModel
    {
      get
      {
        return _deviceModel;
      }
      set
      {
        __isset.deviceModel = true;
        this._deviceModel = value;
      }
    }

    public string DeviceName
    {
      get
      {
        return _deviceName;
      }
      set
      {
        __isset.deviceName = true;
        this._deviceName = value;
      }
    }

    public string DeviceType
    {
      get
      {
        return _deviceType;
      }
      set
      {
        __isset.deviceType = true;
        this._deviceType = value;
      }
    }

    public string DeviceUniqueIdentifier
    {
      get
      {
        return _deviceUniqueIdentifier;
      }
      set
      {
        __isset.deviceUniqueIdentifier = true;
        this._deviceUniqueIdentifier = value;
      }
    }

    /// <summary>
    /// Like every integer property, the getter returns 0 until set, and setting raises the flag, so
    /// even a 0 is written as field 6.
    /// </summary>
    public int GraphicsDeviceID
    {
      get
      {
        return _graphicsDeviceID;
      }
      set
      {
        __isset.graphicsDeviceID = true;
        this._graphicsDeviceID = value;
      }
    }

    public string GraphicsDeviceName
    {
      get
      {
        return _graphicsDeviceName;
      }
      set
      {
        __isset.graphicsDeviceName = true;
        this._graphicsDeviceName = value;
      }
    }

    public string GraphicsDeviceVendor
    {
      get
      {
        return _graphicsDeviceVendor;
      }
      set
      {
        __isset.graphicsDeviceVendor = true;
        this._graphicsDeviceVendor = value;
      }
    }

    public int GraphicsDeviceVendorID
    {
      get
      {
        return _graphicsDeviceVendorID;
      }
      set
      {
        __isset.graphicsDeviceVendorID = true;
        this._graphicsDeviceVendorID = value;
      }
    }

    public string GraphicsDeviceVersion
    {
      get
      {
        return _graphicsDeviceVersion;
      }
      set
      {
        __isset.graphicsDeviceVersion = true;
        this._graphicsDeviceVersion = value;
      }
    }

    /// <summary>
    /// The value is a 32-bit int, so nothing above 2147483647 can be held here; callers must fit
    /// the number into an int before assigning it.
    /// </summary>
    public int GraphicsMemorySize
    {
      get
      {
        return _graphicsMemorySize;
      }
      set
      {
        __isset.graphicsMemorySize = true;
        this._graphicsMemorySize = value;
      }
    }

    public int GraphicsPixelFillrate
    {
      get
      {
        return _graphicsPixelFillrate;
      }
      set
      {
        __isset.graphicsPixelFillrate = true;
        this._graphicsPixelFillrate = value;
      }
    }

    public int GraphicsShaderLevel
    {
      get
      {
        return _graphicsShaderLevel;
      }
      set
      {
        __isset.graphicsShaderLevel = true;
        this._graphicsShaderLevel = value;
      }
    }

    public string OperatingSystem
    {
      get
      {
        return _operatingSystem;
      }
      set
      {
        __isset.operatingSystem = true;
        this._operatingSystem = value;
      }
    }

    public int ProcessorCount
    {
      get
      {
        return _processorCount;
      }
      set
      {
        __isset.processorCount = true;
        this._processorCount = value;
      }
    }

    public string ProcessorType
    {
      get
      {
        return _processorType;
      }
      set
      {
        __isset.processorType = true;
        this._processorType = value;
      }
    }

    public int ScreenHeight
    {
      get
      {
        return _screenHeight;
      }
      set
      {
        __isset.screenHeight = true;
        this._screenHeight = value;
      }
    }

    public int ScreenWidth
    {
      get
      {
        return _screenWidth;
      }
      set
      {
        __isset.screenWidth = true;
        this._screenWidth = value;
      }
    }

    public int SupportedRenderTargetCount
    {
      get
      {
        return _supportedRenderTargetCount;
      }
      set
      {
        __isset.supportedRenderTargetCount = true;
        this._supportedRenderTargetCount = value;
      }
    }

    public int SystemMemorySize
    {
      get
      {
        return _systemMemorySize;
      }
      set
      {
        __isset.systemMemorySize = true;
        this._systemMemorySize = value;
      }
    }


    /// <summary>
    /// Holds presence flags for all twenty fields. Because this is a public struct field, code
    /// holding the request can read or clear individual flags directly, which changes what Write
    /// sends without touching the values.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool application;
      public bool deviceModel;
      public bool deviceName;
      public bool deviceType;
      public bool deviceUniqueIdentifier;
      public bool graphicsDeviceID;
      public bool graphicsDeviceName;
      public bool graphicsDeviceVendor;
      public bool graphicsDeviceVendorID;
      public bool graphicsDeviceVersion;
      public bool graphicsMemorySize;
      public bool graphicsPixelFillrate;
      public bool graphicsShaderLevel;
      public bool operatingSystem;
      public bool processorCount;
      public bool processorType;
      public bool screenHeight;
      public bool screenWidth;
      public bool supportedRenderTargetCount;
      public bool systemMemorySize;
    }

    /// <summary>
    /// All flags start false and all strings null, so Write on a new instance produces a struct
    /// holding only the field stop.
    /// </summary>
    public DataCollectionRequest() {
    }

    /// <summary>
    /// Fills the request from the protocol one field header at a time. Fields absent from the input
    /// leave the current value and flag untouched, so reading into an already populated object
    /// merges the two rather than replacing it.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // The loop has no count; it relies on the writer ending the struct with a field stop, as
      // Write here does.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop check runs before dispatch because the stop header carries no usable ID or
        // value.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is by numeric ID alone; the field names that Write puts in headers play no part
        // here.
        switch (field.ID)
        {
          case 1:
            // Each case checks the wire type expected for that ID: String for the text fields and
            // I32 for the numbers. On a mismatch, such as an I32 arriving under ID 1, the value is
            // skipped and Application keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.String) {
              Application = iprot.ReadString();
            } else { 
              // Skip consumes the value according to its declared type, including nested
              // containers, so the stream stays aligned for the next header.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              DeviceModel = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              DeviceName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              DeviceType = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              DeviceUniqueIdentifier = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // ID 6 breaks the run of strings: it must arrive as I32, so a value sent under ID 6 as
            // a string is skipped without any error.
            if (field.Type == Thrift.Protocol.TType.I32) {
              GraphicsDeviceID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              GraphicsDeviceName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              GraphicsDeviceVendor = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GraphicsDeviceVendorID = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              GraphicsDeviceVersion = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GraphicsMemorySize = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GraphicsPixelFillrate = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GraphicsShaderLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.String) {
              OperatingSystem = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ProcessorCount = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.String) {
              ProcessorType = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ScreenHeight = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ScreenWidth = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SupportedRenderTargetCount = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              SystemMemorySize = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 20 are skipped by their declared type, so a sender with extra fields
          // does not break reading.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each field is closed after its case runs, including skipped ones, which keeps the begin
        // and end calls paired for the protocol.
        iprot.ReadFieldEnd();
      }
      // Called once after the loop has read the stop. The object is left holding whatever the
      // input supplied on top of its earlier state.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields strictly in ID order, 1 to 20, each guarded by its flag. The order is fixed
    /// here and does not follow the order in which the properties were set.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DataCollectionRequest");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every header, with Name, Type and ID all overwritten before
      // each write.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Strings need both conditions. For example, after DeviceModel = null the flag is true but
      // nothing is written, and a reader of this output will find __isset.deviceModel still false.
      if (Application != null && __isset.application) {
        field.Name = "application";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Application);
        oprot.WriteFieldEnd();
      }
      if (DeviceModel != null && __isset.deviceModel) {
        field.Name = "deviceModel";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceModel);
        oprot.WriteFieldEnd();
      }
      if (DeviceName != null && __isset.deviceName) {
        field.Name = "deviceName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceName);
        oprot.WriteFieldEnd();
      }
      if (DeviceType != null && __isset.deviceType) {
        field.Name = "deviceType";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceType);
        oprot.WriteFieldEnd();
      }
      if (DeviceUniqueIdentifier != null && __isset.deviceUniqueIdentifier) {
        field.Name = "deviceUniqueIdentifier";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeviceUniqueIdentifier);
        oprot.WriteFieldEnd();
      }
      // Integer fields have no null to guard against, so the flag alone decides, and a value
      // explicitly set to 0 is still sent.
      if (__isset.graphicsDeviceID) {
        field.Name = "graphicsDeviceID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsDeviceID);
        oprot.WriteFieldEnd();
      }
      if (GraphicsDeviceName != null && __isset.graphicsDeviceName) {
        field.Name = "graphicsDeviceName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GraphicsDeviceName);
        oprot.WriteFieldEnd();
      }
      if (GraphicsDeviceVendor != null && __isset.graphicsDeviceVendor) {
        field.Name = "graphicsDeviceVendor";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GraphicsDeviceVendor);
        oprot.WriteFieldEnd();
      }
      if (__isset.graphicsDeviceVendorID) {
        field.Name = "graphicsDeviceVendorID";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsDeviceVendorID);
        oprot.WriteFieldEnd();
      }
      if (GraphicsDeviceVersion != null && __isset.graphicsDeviceVersion) {
        field.Name = "graphicsDeviceVersion";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GraphicsDeviceVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.graphicsMemorySize) {
        field.Name = "graphicsMemorySize";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsMemorySize);
        oprot.WriteFieldEnd();
      }
      if (__isset.graphicsPixelFillrate) {
        field.Name = "graphicsPixelFillrate";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsPixelFillrate);
        oprot.WriteFieldEnd();
      }
      if (__isset.graphicsShaderLevel) {
        field.Name = "graphicsShaderLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GraphicsShaderLevel);
        oprot.WriteFieldEnd();
      }
      // Text and number fields interleave by ID, so the header type switches between String and
      // I32 from one block to the next. Each Type must match what Read checks for that ID.
      if (OperatingSystem != null && __isset.operatingSystem) {
        field.Name = "operatingSystem";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OperatingSystem);
        oprot.WriteFieldEnd();
      }
      if (__isset.processorCount) {
        field.Name = "processorCount";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ProcessorCount);
        oprot.WriteFieldEnd();
      }
      if (ProcessorType != null && __isset.processorType) {
        field.Name = "processorType";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ProcessorType);
        oprot.WriteFieldEnd();
      }
      // Height (17) is written before width (18) because output follows ID order; ToString uses
      // the same order.
      if (__isset.screenHeight) {
        field.Name = "screenHeight";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ScreenHeight);
        oprot.WriteFieldEnd();
      }
      if (__isset.screenWidth) {
        field.Name = "screenWidth";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ScreenWidth);
        oprot.WriteFieldEnd();
      }
      if (__isset.supportedRenderTargetCount) {
        field.Name = "supportedRenderTargetCount";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SupportedRenderTargetCount);
        oprot.WriteFieldEnd();
      }
      // This is the last field, ID 20. Any new field needs an ID that Read also handles, or
      // readers of this class will skip it.
      if (__isset.systemMemorySize) {
        field.Name = "systemMemorySize";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SystemMemorySize);
        oprot.WriteFieldEnd();
      }
      // The field stop is what ends the reader's loop; without it, Read would keep reading field
      // headers past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every value in ID order regardless of flags, so it shows what the object holds rather
    /// than what Write would send.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DataCollectionRequest(");
      __sb.Append("Application: ");
      // A null string appends nothing, so an unset text field appears as an empty slot after its
      // label, for example "Application: ,DeviceModel: ".
      __sb.Append(Application);
      __sb.Append(",DeviceModel: ");
      __sb.Append(DeviceModel);
      __sb.Append(",DeviceName: ");
      __sb.Append(DeviceName);
      __sb.Append(",DeviceType: ");
      __sb.Append(DeviceType);
      __sb.Append(",DeviceUniqueIdentifier: ");
      __sb.Append(DeviceUniqueIdentifier);
      __sb.Append(",GraphicsDeviceID: ");
      // Integers print as decimal text; an unset one shows 0, the same as one set to 0.
      __sb.Append(GraphicsDeviceID);
      __sb.Append(",GraphicsDeviceName: ");
      __sb.Append(GraphicsDeviceName);
      __sb.Append(",GraphicsDeviceVendor: ");
      __sb.Append(GraphicsDeviceVendor);
      __sb.Append(",GraphicsDeviceVendorID: ");
      __sb.Append(GraphicsDeviceVendorID);
      __sb.Append(",GraphicsDeviceVersion: ");
      __sb.Append(GraphicsDeviceVersion);
      __sb.Append(",GraphicsMemorySize: ");
      __sb.Append(GraphicsMemorySize);
      __sb.Append(",GraphicsPixelFillrate: ");
      __sb.Append(GraphicsPixelFillrate);
      __sb.Append(",GraphicsShaderLevel: ");
      __sb.Append(GraphicsShaderLevel);
      __sb.Append(",OperatingSystem: ");
      __sb.Append(OperatingSystem);
      __sb.Append(",ProcessorCount: ");
      __sb.Append(ProcessorCount);
      __sb.Append(",ProcessorType: ");
      __sb.Append(ProcessorType);
      __sb.Append(",ScreenHeight: ");
      __sb.Append(ScreenHeight);
      __sb.Append(",ScreenWidth: ");
      __sb.Append(ScreenWidth);
      __sb.Append(",SupportedRenderTargetCount: ");
      __sb.Append(SupportedRenderTargetCount);
      __sb.Append(",SystemMemorySize: ");
      __sb.Append(SystemMemorySize);
      // This closing parenthesis matches the one opened after the class name in the
      // StringBuilder's initial text.
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
