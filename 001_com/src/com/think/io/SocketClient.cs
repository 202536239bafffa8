using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace com.think.io
{
    /// <summary>
    /// The TCP link to the login or game server. One frame format, both directions:
    ///   i32 big-endian: length N of everything after these 4 bytes
    ///   1 byte: the type number (client to server: RequestWrapper.requestType; server to client: Protocol.ResType_*)
    ///   client to server only: the session, QueueCache.SessionId as a Thrift string (i32 big-endian byte count,
    ///     UTF-8 bytes; count 0 before login)
    ///   the rest of the N bytes: the struct in Thrift's binary protocol; nothing when the wrapper holds no struct.
    /// Connect sets the server and connects; Disconnect closes the link but keeps the server, and the next
    /// request connects again (the game server switch calls Connect then Disconnect, then sends).
    /// A background thread reads the server's frames into QueueCache.
    /// </summary>
    public class SocketClient
    {
        public static readonly SocketClient instance = new SocketClient();

        private readonly object sendLock = new object();
        private TcpClient client;
        private string host;
        private int port;

        public bool IsConnected
        {
            get { TcpClient c = client; return c != null && c.Connected; }
        }

        /// <summary>Connects to host:port (dropping a link to another server) and sends what waits; throws when it cannot.</summary>
        public void Connect(string host, int port)
        {
            lock (sendLock)
            {
                if (IsConnected && this.host == host && this.port == port)
                {
                    return;
                }
                Disconnect();
                this.host = host;
                this.port = port;
                Open();
            }
            Flush();
        }

        public void Disconnect()
        {
            TcpClient c = Interlocked.Exchange(ref client, null);
            if (c != null)
            {
                c.Close();
            }
        }

        /// <summary>Writes the requests QueueCache holds, connecting again first if needed; what cannot go stays queued.</summary>
        public void Flush()
        {
            lock (sendLock)
            {
                RequestWrapper rw;
                while ((rw = QueueCache.instance.PeekRequest()) != null)
                {
                    try
                    {
                        TcpClient c = client;
                        if (c == null || !c.Connected)
                        {
                            if (host == null)
                            {
                                return;
                            }
                            c = Open();
                        }
                        WriteFrame(c.GetStream(), rw.requestType, QueueCache.instance.SessionId ?? "", rw.request);
                    }
                    catch (Exception e)
                    {
                        Debug.Log("send error:" + e.Message);
                        Disconnect();
                        return;
                    }
                    QueueCache.instance.RemoveRequest(rw);
                }
            }
        }

        private TcpClient Open()
        {
            TcpClient c = new TcpClient();
            c.NoDelay = true;
            c.Connect(host, port);
            client = c;
            Thread reader = new Thread(() => Read(c));
            reader.IsBackground = true;
            reader.Start();
            return c;
        }

        private void Read(TcpClient c)
        {
            try
            {
                NetworkStream stream = c.GetStream();
                byte type;
                string session;
                byte[] body;
                while (ReadFrame(stream, false, out type, out session, out body))
                {
                    ResponseWrapper rw = new ResponseWrapper();
                    rw.responseType = type;
                    try
                    {
                        rw.response = Decode(Protocol.CreateResponse(type), body);
                    }
                    catch (Exception e)
                    {
                        Debug.Log("bad response " + type + ":" + e.Message);
                        continue;
                    }
                    QueueCache.instance.enqueue(rw);
                }
            }
            catch (Exception)
            {
                // the link was closed from this side or broke: the link is gone either way
            }
            if (Interlocked.CompareExchange(ref client, null, c) == c)
            {
                c.Close();
            }
        }

        /// <summary>Writes one frame; session is null from the server (it carries none).</summary>
        public static void WriteFrame(Stream output, byte type, string session, TBase body)
        {
            MemoryStream ms = new MemoryStream();
            TProtocol prot = new TBinaryProtocol(new TStreamTransport(null, ms));
            prot.WriteI32(0);
            prot.WriteByte(type);
            if (session != null)
            {
                prot.WriteString(session);
            }
            if (body != null)
            {
                body.Write(prot);
            }
            ms.Position = 0;
            prot.WriteI32((int)ms.Length - 4);
            output.Write(ms.GetBuffer(), 0, (int)ms.Length);
            output.Flush();
        }

        /// <summary>Reads one frame (withSession: one from the client); false at the end of the stream.</summary>
        public static bool ReadFrame(Stream input, bool withSession, out byte type, out string session, out byte[] body)
        {
            type = 0;
            session = null;
            body = null;
            byte[] head = new byte[4];
            int got = input.Read(head, 0, 4);
            if (got <= 0)
            {
                return false;
            }
            TTransport trans = new TStreamTransport(input, null);
            trans.ReadAll(head, got, 4 - got);
            byte[] frame = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
            trans.ReadAll(frame, 0, frame.Length);
            MemoryStream ms = new MemoryStream(frame);
            TProtocol prot = new TBinaryProtocol(new TStreamTransport(ms, null));
            type = prot.ReadByte();
            if (withSession)
            {
                session = prot.ReadString();
            }
            body = new byte[frame.Length - ms.Position];
            Array.Copy(frame, ms.Position, body, 0, body.Length);
            return true;
        }

        /// <summary>Fills the empty struct from a frame's struct bytes; null when there is no struct or no bytes.</summary>
        public static TBase Decode(TBase empty, byte[] body)
        {
            if (empty == null || body.Length == 0)
            {
                return null;
            }
            empty.Read(new TBinaryProtocol(new TStreamTransport(new MemoryStream(body), null)));
            return empty;
        }
    }
}
