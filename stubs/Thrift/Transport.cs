// Replacement for the synchronous Thrift C# library's transports (Thrift.Transport) and THashSet
// (Thrift.Collections), as the scripts name them.
using System.Collections.Generic;
using System.IO;

namespace Thrift.Transport
{
	/// <summary>
	/// Derives from IOException here, whereas the Thrift library's TTransportException derives from
	/// TException, so catch blocks written against either base type catch different exceptions.
	/// </summary>
	public class TTransportException : IOException
	{
		public TTransportException(string message) : base(message) { }
	}

	public abstract class TTransport
	{
		public abstract int Read(byte[] buf, int off, int len);
		public abstract void Write(byte[] buf, int off, int len);
		public virtual void Flush() { }

		public int ReadAll(byte[] buf, int off, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = Read(buf, off + got, len - got);
				if (n <= 0) throw new TTransportException("Cannot read: end of stream after " + got + " of " + len + " bytes");
				got += n;
			}
			return got;
		}
	}

	public class TStreamTransport : TTransport
	{
		private readonly Stream input;
		private readonly Stream output;

		public TStreamTransport(Stream inputStream, Stream outputStream) { input = inputStream; output = outputStream; }

		public override int Read(byte[] buf, int off, int len)
		{
			if (input == null) throw new TTransportException("No input stream");
			return input.Read(buf, off, len);
		}

		public override void Write(byte[] buf, int off, int len)
		{
			if (output == null) throw new TTransportException("No output stream");
			output.Write(buf, off, len);
		}

		public override void Flush() { if (output != null) output.Flush(); }
	}
}

namespace Thrift.Collections
{
	public class THashSet<T> : HashSet<T>
	{
	}
}
