// Replacement for the synchronous Thrift C# library's binary protocol: big-endian integers,
// strict headers (version word on messages is not used by the callers), UTF-8 strings with a length prefix.
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
	public class TBinaryProtocol : TProtocol
	{
		private readonly byte[] buf = new byte[8];

		/// <summary>
		/// This stub has only this constructor, while the Thrift library's binary protocol also
		/// takes strictRead/strictWrite flags; those flags only govern message headers, and this
		/// stub writes and reads none.
		/// </summary>
		public TBinaryProtocol(TTransport trans) : base(trans) { }

		public override void WriteStructBegin(TStruct struc) { }
		public override void WriteStructEnd() { }
		public override void WriteFieldBegin(TField field) { WriteByte((byte)field.Type); WriteI16(field.ID); }
		public override void WriteFieldEnd() { }
		public override void WriteFieldStop() { WriteByte((byte)TType.Stop); }
		public override void WriteMapBegin(TMap map) { WriteByte((byte)map.KeyType); WriteByte((byte)map.ValueType); WriteI32(map.Count); }
		public override void WriteMapEnd() { }
		public override void WriteListBegin(TList list) { WriteByte((byte)list.ElementType); WriteI32(list.Count); }
		public override void WriteListEnd() { }
		public override void WriteSetBegin(TSet set) { WriteByte((byte)set.ElementType); WriteI32(set.Count); }
		public override void WriteSetEnd() { }
		public override void WriteBool(bool b) { WriteByte(b ? (byte)1 : (byte)0); }
		public override void WriteByte(byte b) { buf[0] = b; Transport.Write(buf, 0, 1); }
		public override void WriteI16(short i16) { WriteBigEndian(i16, 2); }
		public override void WriteI32(int i32) { WriteBigEndian(i32, 4); }
		public override void WriteI64(long i64) { WriteBigEndian(i64, 8); }
		public override void WriteDouble(double d) { WriteI64(BitConverter.DoubleToInt64Bits(d)); }

		public override void WriteString(string s)
		{
			// In this stub a null string goes out as an empty one, while the Thrift library passes
			// it straight to Encoding.UTF8.GetBytes, which throws ArgumentNullException.
			byte[] bytes = Encoding.UTF8.GetBytes(s ?? "");
			WriteI32(bytes.Length);
			Transport.Write(bytes, 0, bytes.Length);
		}

		private void WriteBigEndian(long v, int size)
		{
			for (int i = 0; i < size; i++) buf[i] = (byte)(v >> (8 * (size - 1 - i)));
			Transport.Write(buf, 0, size);
		}

		public override TStruct ReadStructBegin() { return new TStruct(""); }
		public override void ReadStructEnd() { }

		public override TField ReadFieldBegin()
		{
			TType type = (TType)ReadByte();
			return new TField("", type, type == TType.Stop ? (short)0 : ReadI16());
		}

		public override void ReadFieldEnd() { }
		public override TMap ReadMapBegin() { TType k = (TType)ReadByte(); TType v = (TType)ReadByte(); return new TMap(k, v, ReadSize()); }
		public override void ReadMapEnd() { }
		public override TList ReadListBegin() { TType e = (TType)ReadByte(); return new TList(e, ReadSize()); }
		public override void ReadListEnd() { }
		public override TSet ReadSetBegin() { TType e = (TType)ReadByte(); return new TSet(e, ReadSize()); }
		public override void ReadSetEnd() { }
		public override bool ReadBool() { return ReadByte() != 0; }
		public override byte ReadByte() { Transport.ReadAll(buf, 0, 1); return buf[0]; }
		public override short ReadI16() { return (short)ReadBigEndian(2); }
		public override int ReadI32() { return (int)ReadBigEndian(4); }
		public override long ReadI64() { return ReadBigEndian(8); }
		public override double ReadDouble() { return BitConverter.Int64BitsToDouble(ReadI64()); }

		public override string ReadString()
		{
			byte[] bytes = new byte[ReadSize()];
			Transport.ReadAll(bytes, 0, bytes.Length);
			return Encoding.UTF8.GetString(bytes);
		}

		private int ReadSize()
		{
			int size = ReadI32();
			if (size < 0) throw new TProtocolException("Negative length: " + size);
			return size;
		}

		private long ReadBigEndian(int size)
		{
			Transport.ReadAll(buf, 0, size);
			long v = 0;
			for (int i = 0; i < size; i++) v = (v << 8) | buf[i];
			if (size < 8 && (buf[0] & 0x80) != 0) v -= 1L << (8 * size);
			return v;
		}
	}

	public static class TProtocolUtil
	{
		public static void Skip(TProtocol prot, TType type)
		{
			switch (type)
			{
				case TType.Bool: prot.ReadBool(); break;
				case TType.Byte: prot.ReadByte(); break;
				case TType.I16: prot.ReadI16(); break;
				case TType.I32: prot.ReadI32(); break;
				case TType.I64: prot.ReadI64(); break;
				case TType.Double: prot.ReadDouble(); break;
				case TType.String: prot.ReadString(); break;
				case TType.Struct:
					prot.ReadStructBegin();
					while (true)
					{
						TField field = prot.ReadFieldBegin();
						if (field.Type == TType.Stop) break;
						Skip(prot, field.Type);
						prot.ReadFieldEnd();
					}
					prot.ReadStructEnd();
					break;
				case TType.Map:
					TMap map = prot.ReadMapBegin();
					for (int i = 0; i < map.Count; i++) { Skip(prot, map.KeyType); Skip(prot, map.ValueType); }
					prot.ReadMapEnd();
					break;
				case TType.Set:
					TSet set = prot.ReadSetBegin();
					for (int i = 0; i < set.Count; i++) Skip(prot, set.ElementType);
					prot.ReadSetEnd();
					break;
				case TType.List:
					TList list = prot.ReadListBegin();
					for (int i = 0; i < list.Count; i++) Skip(prot, list.ElementType);
					prot.ReadListEnd();
					break;
				default:
					throw new TProtocolException("Cannot skip field of type " + type);
			}
		}
	}
}
