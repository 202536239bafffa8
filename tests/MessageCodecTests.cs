/*
 * Round-trips Thrift messages through TBinaryProtocol on a MemoryStream. One test writes a
 * RollDiceResponse and reads it back. The other hand-writes a stream that puts an unknown field
 * before a known one, to show that the reader skips it. Both tests use the same stream for writing
 * and reading, rewind it in between, and assert that every byte was consumed.
 */
using System.Collections.Generic;
using System.IO;
using com.think.messages;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

public class MessageCodecTests
{
	private static TProtocol Protocol(MemoryStream ms)
	{
		return new TBinaryProtocol(new TStreamTransport(ms, ms));
	}

	[Fact]
	public void NestedStructListReadsBackEqual()
	{
		RollDiceResponse sent = new RollDiceResponse();
		sent.RollPoints = new List<int> { 3, -6 };
		sent.Award = new List<ResourceResponse>();
		ResourceResponse award = new ResourceResponse();
		award.Type = 2;
		award.Num = 1500;
		sent.Award.Add(award);
		sent.Consume_gold = 40;

		MemoryStream ms = new MemoryStream();
		sent.Write(Protocol(ms));
		ms.Position = 0;
		RollDiceResponse got = new RollDiceResponse();
		got.Read(Protocol(ms));

		// Position equal to Length proves that Read stopped at the field stop and left no bytes
		// unread.
		Assert.Equal(ms.Length, ms.Position);
		Assert.Equal(new List<int> { 3, -6 }, got.RollPoints);
		Assert.Single(got.Award);
		Assert.Equal(award.ToString(), got.Award[0].ToString());
		Assert.Equal(40, got.Consume_gold);
	}

	[Fact]
	public void UnknownFieldIsSkippedAndLaterFieldsArrive()
	{
		MemoryStream ms = new MemoryStream();
		TProtocol oprot = Protocol(ms);
		// field 9 is unknown to RollDiceResponse: a list of structs holding a map, a string and a double
		oprot.WriteFieldBegin(new TField("extra", TType.List, 9));
		oprot.WriteListBegin(new TList(TType.Struct, 1));
		oprot.WriteFieldBegin(new TField("m", TType.Map, 1));
		oprot.WriteMapBegin(new TMap(TType.String, TType.Double, 1));
		oprot.WriteString("k");
		oprot.WriteDouble(2.5);
		// This stop ends the one struct inside the list; the binary protocol writes nothing for
		// list, map or field ends, so none are called.
		oprot.WriteFieldStop();
		oprot.WriteFieldBegin(new TField("gold", TType.I32, 3));
		oprot.WriteI32(77);
		// This stop ends the RollDiceResponse itself; the reader must have skipped field 9 whole
		// to land on field 3.
		oprot.WriteFieldStop();
		ms.Position = 0;

		RollDiceResponse got = new RollDiceResponse();
		got.Read(Protocol(ms));

		Assert.Equal(77, got.Consume_gold);
		// rollPoints was never written, so its isset flag stays false.
		Assert.False(got.__isset.rollPoints);
		Assert.Equal(ms.Length, ms.Position);
	}
}
