/*
 * Carries several integer values, a list of EquipWashTroughResponse entries and a prompt string,
 * exchanged with a Thrift protocol as fields 1 to 7. Read walks the incoming fields until Stop,
 * dispatching on ID and type, and hands each list element to a fresh EquipWashTroughResponse's own
 * Read. Write walks the fields in ID order, emitting each only when its __isset flag is set and,
 * for the list and the string, only when the value is non-null. IsCanUpgrade and IsOpen are plain
 * 32-bit integers on the wire, not booleans.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EquipWashBaseResponse : Thrift.Protocol.TBase
  {
    private int _consumeGold;
    private System.Collections.Generic.List<EquipWashTroughResponse> _equipWashTroughResponseList;
    private int _isCanUpgrade;
    private int _isOpen;
    /// <summary>
    /// The field name written for ID 5 is the text levle, matching this field and its flag.
    /// </summary>
    private int _levle;
    private int _minPlayerLvl;
    private string _upgradeLimitPrompt;

    public int ConsumeGold
    {
      get
      {
        return _consumeGold;
      }
      set
      {
        __isset.consumeGold = true;
        this._consumeGold = value;
      }
    }

    public System.Collections.Generic.List<EquipWashTroughResponse> EquipWashTroughResponseList
    {
      get
      {
        return _equipWashTroughResponseList;
      }
      set
      {
        __isset.equipWashTroughResponseList = true;
        this._equipWashTroughResponseList = value;
      }
    }

    public int IsCanUpgrade
    {
      get
      {
        return _isCanUpgrade;
      }
      set
      {
        __isset.isCanUpgrade = true;
        this._isCanUpgrade = value;
      }
    }

    public int IsOpen
    {
      get
      {
        return _isOpen;
      }
      set
      {
        __isset.isOpen = true;
        this._isOpen = value;
      }
    }

    public int Levle
    {
      get
      {
        return _levle;
      }
      set
      {
        __isset.levle = true;
        this._levle = value;
      }
    }

    public int MinPlayerLvl
    {
      get
      {
        return _minPlayerLvl;
      }
      set
      {
        __isset.minPlayerLvl = true;
        this._minPlayerLvl = value;
      }
    }

    public string UpgradeLimitPrompt
    {
      get
      {
        return _upgradeLimitPrompt;
      }
      set
      {
        __isset.upgradeLimitPrompt = true;
        this._upgradeLimitPrompt = value;
      }
    }


    /// <summary>
    /// One flag per field, set only by the property setters. For the five int fields, the flags are
    /// the only way to tell an unset value from 0.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool consumeGold;
      public bool equipWashTroughResponseList;
      public bool isCanUpgrade;
      public bool isOpen;
      public bool levle;
      public bool minPlayerLvl;
      public bool upgradeLimitPrompt;
    }

    public EquipWashBaseResponse() {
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
              ConsumeGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is rebuilt on every field 2, so earlier entries are dropped. With a
                // header count of 2, it ends up holding exactly two entries, each having read its
                // own struct through its Stop field.
                EquipWashTroughResponseList = new System.Collections.Generic.List<EquipWashTroughResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  EquipWashTroughResponse _elem3;
                  _elem3 = new EquipWashTroughResponse();
                  _elem3.Read(iprot);
                  EquipWashTroughResponseList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // IsCanUpgrade is read as a full I32, so any integer value is kept as sent. A field 3
            // of type Bool would be skipped.
            if (field.Type == Thrift.Protocol.TType.I32) {
              IsCanUpgrade = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              IsOpen = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Levle = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MinPlayerLvl = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              UpgradeLimitPrompt = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs outside 1 to 7 are skipped by their type, which consumes their bytes so the next
            // ReadFieldBegin starts at the following field.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipWashBaseResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all seven fields. Each branch overwrites its name, type and ID
      // before WriteFieldBegin, so no branch relies on values left by an earlier one.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.consumeGold) {
        field.Name = "consumeGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ConsumeGold);
        oprot.WriteFieldEnd();
      }
      if (EquipWashTroughResponseList != null && __isset.equipWashTroughResponseList) {
        field.Name = "equipWashTroughResponseList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header records Struct elements and the list's current count, so a list with zero
          // entries still writes an empty list. Every entry must be non-null, since each one
          // writes itself.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, EquipWashTroughResponseList.Count));
          foreach (EquipWashTroughResponse _iter4 in EquipWashTroughResponseList)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.isCanUpgrade) {
        field.Name = "isCanUpgrade";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IsCanUpgrade);
        oprot.WriteFieldEnd();
      }
      if (__isset.isOpen) {
        field.Name = "isOpen";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IsOpen);
        oprot.WriteFieldEnd();
      }
      if (__isset.levle) {
        field.Name = "levle";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Levle);
        oprot.WriteFieldEnd();
      }
      if (__isset.minPlayerLvl) {
        field.Name = "minPlayerLvl";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MinPlayerLvl);
        oprot.WriteFieldEnd();
      }
      // The prompt is written only when it is flagged and non-null. An empty string passes both
      // checks and is sent as a zero-length string.
      if (UpgradeLimitPrompt != null && __isset.upgradeLimitPrompt) {
        field.Name = "upgradeLimitPrompt";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UpgradeLimitPrompt);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct, and a reader such as Read above relies on it to leave its
      // field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every stored value regardless of its flag. The list goes through its own ToString,
    /// and a null prompt adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipWashBaseResponse(");
      __sb.Append("ConsumeGold: ");
      __sb.Append(ConsumeGold);
      __sb.Append(",EquipWashTroughResponseList: ");
      __sb.Append(EquipWashTroughResponseList);
      __sb.Append(",IsCanUpgrade: ");
      __sb.Append(IsCanUpgrade);
      __sb.Append(",IsOpen: ");
      __sb.Append(IsOpen);
      __sb.Append(",Levle: ");
      __sb.Append(Levle);
      __sb.Append(",MinPlayerLvl: ");
      __sb.Append(MinPlayerLvl);
      __sb.Append(",UpgradeLimitPrompt: ");
      __sb.Append(UpgradeLimitPrompt);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
