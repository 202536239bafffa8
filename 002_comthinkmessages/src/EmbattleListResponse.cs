/*
 * Carries a list of EmbattleResponse entries, a next_require string and a next_site byte, read
 * from and written to a Thrift protocol. Each nested entry is read and written by its own Read or
 * Write on the same protocol, so the list's framing wraps each element's struct framing. Property
 * setters raise flags in __isset. Write emits a field only when its flag is set and, for the list
 * and the string, only when the value is also non-null.
 */
namespace com.think.messages
{
  [System.SerializableAttribute]
  public class EmbattleListResponse : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<EmbattleResponse> _embattle;
    private string _next_require;
    private byte _next_site;

    public System.Collections.Generic.List<EmbattleResponse> Embattle
    {
      get
      {
        return _embattle;
      }
      set
      {
        __isset.embattle = true;
        this._embattle = value;
      }
    }

    public string Next_require
    {
      get
      {
        return _next_require;
      }
      set
      {
        __isset.next_require = true;
        this._next_require = value;
      }
    }

    public byte Next_site
    {
      get
      {
        return _next_site;
      }
      set
      {
        __isset.next_site = true;
        this._next_site = value;
      }
    }


    /// <summary>
    /// Presence flags for the three fields. Assigning null through a setter still sets the flag,
    /// but Write then skips that field because of its null check.
    /// </summary>
    public Isset __isset;
    [System.SerializableAttribute]
    public struct Isset {
      public bool embattle;
      public bool next_require;
      public bool next_site;
    }

    public EmbattleListResponse() {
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
            // Only a List-typed field 1 is decoded. The loop reads exactly the count given in the
            // list header. For example, a count of 3 creates three EmbattleResponse objects, and
            // each reads its own struct up to its Stop field before the next one begins.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, so reading twice does not append to old
                // entries.
                Embattle = new System.Collections.Generic.List<EmbattleResponse>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  EmbattleResponse _elem3;
                  _elem3 = new EmbattleResponse();
                  _elem3.Read(iprot);
                  Embattle.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Next_require = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Next_site is accepted only when its type is Byte. Any other type is skipped, and the
            // property keeps its previous value.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Next_site = iprot.ReadByte();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EmbattleListResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Embattle != null && __isset.embattle) {
        field.Name = "embattle";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares element type Struct and the current count. Every element must
          // therefore be non-null, and the list must not change while it is being enumerated here.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Embattle.Count));
          foreach (EmbattleResponse _iter4 in Embattle)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Next_require != null && __isset.next_require) {
        field.Name = "next_require";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Next_require);
        oprot.WriteFieldEnd();
      }
      // Next_site has no null check because byte is a value type. Only the flag decides, so a
      // value of 0 that was set is still written.
      if (__isset.next_site) {
        field.Name = "next_site";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Next_site);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EmbattleListResponse(");
      __sb.Append("Embattle: ");
      __sb.Append(Embattle);
      __sb.Append(",Next_require: ");
      __sb.Append(Next_require);
      __sb.Append(",Next_site: ");
      __sb.Append(Next_site);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
