using System.Collections.Generic;

namespace com.think.io
{
    /// <summary>
    /// The requests waiting to go out and the responses waiting for ResponseParser. Thread-safe: the
    /// socket's reader thread adds responses, the game's thread takes them.
    /// </summary>
    public class QueueCache
    {
        public static readonly QueueCache instance = new QueueCache();

        private readonly List<RequestWrapper> requests = new List<RequestWrapper>();
        private readonly List<ResponseWrapper> responses = new List<ResponseWrapper>();

        /// <summary>Told of each response type as it is queued (ResponseAdapter).</summary>
        public IAdapter Adapter { get; set; }

        /// <summary>The session from LoginResponse; every request frame after it carries it.</summary>
        public string SessionId { get; set; }

        /// <summary>Queues the request and has SocketClient send what it can.</summary>
        public void sendRequest(RequestWrapper rw)
        {
            if (rw == null)
            {
                return;
            }
            lock (requests)
            {
                requests.Add(rw);
            }
            SocketClient.instance.Flush();
        }

        /// <summary>checkLoading: the lock screen shows until the next response (5 seconds at most) while this one is out.</summary>
        public void sendRequest(RequestWrapper rw, bool checkLoading)
        {
            if (checkLoading)
            {
                SceneManager.Instance.AddLockScene(5f);
            }
            sendRequest(rw);
        }

        public RequestWrapper PeekRequest()
        {
            lock (requests)
            {
                return requests.Count > 0 ? requests[0] : null;
            }
        }

        public void RemoveRequest(RequestWrapper rw)
        {
            lock (requests)
            {
                requests.Remove(rw);
            }
        }

        /// <summary>Queues a response that arrived, then tells the Adapter its type.</summary>
        public void enqueue(ResponseWrapper rw)
        {
            lock (responses)
            {
                responses.Add(rw);
            }
            IAdapter adapter = Adapter;
            if (adapter != null)
            {
                adapter.adapterTBase(rw.responseType);
            }
        }

        /// <summary>The oldest queued response, or null.</summary>
        public ResponseWrapper dequeue()
        {
            lock (responses)
            {
                if (responses.Count == 0)
                {
                    return null;
                }
                ResponseWrapper rw = responses[0];
                responses.RemoveAt(0);
                return rw;
            }
        }

        /// <summary>Takes every queued response of this type out of the queue, oldest first; null when there is none.</summary>
        public List<ResponseWrapper> GetResponse(byte type)
        {
            lock (responses)
            {
                List<ResponseWrapper> taken = responses.FindAll(r => r.responseType == type);
                if (taken.Count == 0)
                {
                    return null;
                }
                responses.RemoveAll(r => r.responseType == type);
                return taken;
            }
        }
    }
}
