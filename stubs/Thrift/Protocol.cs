// Replacement for the synchronous Thrift C# library (Thrift.Protocol) that the message structs call:
// the field/container headers, the TBase contract and the abstract protocol. NuGet serves only an
// async Thrift whose API the structs do not call, so this is written from the callers.
using System;

namespace Thrift.Protocol
{
	public enum TType : byte
	{
		Stop = 0, Void = 1, Bool = 2, Byte = 3, Double = 4, I16 = 6, I32 = 8, I64 = 10,
		String = 11, Struct = 12, Map = 13, Set = 14, List = 15
	}

	public interface TBase
	{
		void Read(TProtocol iprot);
		void Write(TProtocol oprot);
	}

	public struct TField
	{
		public TField(string name, TType type, short id) { Name = name; Type = type; ID = id; }
		public string Name { get; set; }
		public TType Type { get; set; }
		public short ID { get; set; }
	}

	public struct TStruct
	{
		public TStruct(string name) { Name = name; }
		public string Name { get; set; }
	}

	public struct TList
	{
		public TList(TType elementType, int count) { ElementType = elementType; Count = count; }
		public TType ElementType { get; set; }
		public int Count { get; set; }
	}

	public struct TSet
	{
		public TSet(TType elementType, int count) { ElementType = elementType; Count = count; }
		public TType ElementType { get; set; }
		public int Count { get; set; }
	}

	public struct TMap
	{
		public TMap(TType keyType, TType valueType, int count) { KeyType = keyType; ValueType = valueType; Count = count; }
		public TType KeyType { get; set; }
		public TType ValueType { get; set; }
		public int Count { get; set; }
	}

	public class TProtocolException : Exception
	{
		/// <summary>
		/// The Thrift library's TProtocolException also carries a type code (such as negative size
		/// or invalid data); this stub keeps only the message text.
		/// </summary>
		public TProtocolException(string message) : base(message) { }
	}

	/// <summary>
	/// Unlike the Thrift library's TProtocol, this stub declares no message begin/end calls and no
	/// binary read/write, so no message header or binary field can be carried through it.
	/// </summary>
	public abstract class TProtocol
	{
		protected TProtocol(Thrift.Transport.TTransport trans) { Transport = trans; }
		public Thrift.Transport.TTransport Transport { get; private set; }

		public abstract void WriteStructBegin(TStruct struc);
		public abstract void WriteStructEnd();
		public abstract void WriteFieldBegin(TField field);
		public abstract void WriteFieldEnd();
		public abstract void WriteFieldStop();
		public abstract void WriteMapBegin(TMap map);
		public abstract void WriteMapEnd();
		public abstract void WriteListBegin(TList list);
		public abstract void WriteListEnd();
		public abstract void WriteSetBegin(TSet set);
		public abstract void WriteSetEnd();
		public abstract void WriteBool(bool b);
		public abstract void WriteByte(byte b);
		public abstract void WriteI16(short i16);
		public abstract void WriteI32(int i32);
		public abstract void WriteI64(long i64);
		public abstract void WriteDouble(double d);
		public abstract void WriteString(string s);

		public abstract TStruct ReadStructBegin();
		public abstract void ReadStructEnd();
		public abstract TField ReadFieldBegin();
		public abstract void ReadFieldEnd();
		public abstract TMap ReadMapBegin();
		public abstract void ReadMapEnd();
		public abstract TList ReadListBegin();
		public abstract void ReadListEnd();
		public abstract TSet ReadSetBegin();
		public abstract void ReadSetEnd();
		public abstract bool ReadBool();
		public abstract byte ReadByte();
		public abstract short ReadI16();
		public abstract int ReadI32();
		public abstract long ReadI64();
		public abstract double ReadDouble();
		public abstract string ReadString();
	}
}
