using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.think.io;
using com.think.messages;
using Xunit;

// SocketClient and QueueCache are single instances: tests that use them share this collection (run one at a time)
[Collection("SocketClient")]
public class NetworkTests
{
	private static ResponseWrapper Next()
	{
		for (int i = 0; i < 500; i++)
		{
			ResponseWrapper rw = QueueCache.instance.dequeue();
			if (rw != null) return rw;
			Thread.Sleep(10);
		}
		return null;
	}

	[Fact]
	public void RequestsLeaveAsFramesAndFramesComeBackAsResponses()
	{
		// the scripts' static state as a new process has it (an earlier game may have left the fight map open)
		GameFixture.NewProcess();
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		QueueCache.instance.Adapter = new ResponseAdapter();
		QueueCache.instance.SessionId = "s-1";
		SocketClient.instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		TcpClient server = listener.AcceptTcpClient();
		NetworkStream ns = server.GetStream();
		try
		{
			RequestFactory.SendRollDiceRequest(3);
			byte type;
			string session;
			byte[] body;
			Assert.True(SocketClient.ReadFrame(ns, true, out type, out session, out body));
			RollDiceRequest sent = new RollDiceRequest();
			sent.Type = 3;
			Assert.Equal(75, type);
			Assert.Equal("s-1", session);
			Assert.Equal(sent.ToString(), Protocol.ReadRequest(type, body).ToString());

			// a 228 while the fight map is closed is dropped; the next frame comes through dequeue
			ClanFightResponse fight = new ClanFightResponse();
			fight.Type = 1;
			RollDiceResponse dice = new RollDiceResponse();
			dice.Consume_gold = 40;
			CountryFightMapViewer.inView = 0;
			SocketClient.WriteFrame(ns, 228, null, fight);
			SocketClient.WriteFrame(ns, Protocol.ResType_RollDice, null, dice);
			ResponseWrapper rw = Next();
			Assert.Equal(Protocol.ResType_RollDice, rw.responseType);
			Assert.Equal(dice.ToString(), rw.response.ToString());
			Assert.Null(QueueCache.instance.dequeue());

			// while it is open, the map takes its 228s with GetResponse
			CountryFightMapViewer.inView = 1;
			SocketClient.WriteFrame(ns, 228, null, fight);
			for (int i = 0; i < 500 && CountryFightMapViewer.getResponseType != 228; i++) Thread.Sleep(10);
			List<ResponseWrapper> list = QueueCache.instance.GetResponse(CountryFightMapViewer.getResponseType);
			Assert.Single(list);
			Assert.Equal(fight.ToString(), list[0].response.ToString());
			Assert.Null(QueueCache.instance.dequeue());
		}
		finally
		{
			CountryFightMapViewer.inView = 0;
			CountryFightMapViewer.getResponseType = 0;
			SocketClient.instance.Disconnect();
			server.Close();
			listener.Stop();
		}
	}
}
