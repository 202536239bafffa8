// The game's own network lock (missing from the first commit), written from its callers: a lock
// opened by SceneManager waits for the server, and ResponseParser asks for each response whether it
// releases that lock.
using System.Collections.Generic;

namespace com.think.data.cache.lockscene
{
    public class LockSceneManager
    {
        public static readonly LockSceneManager instance = new LockSceneManager();

        private readonly HashSet<byte> waiting = new HashSet<byte>();

        /// <summary>A lock of this kind now waits for the next response.</summary>
        public void Lock(byte state)
        {
            waiting.Add(state);
        }

        /// <summary>True once per lock: the response releases a waiting lock of this kind.</summary>
        public bool isUnlock(int responseType, byte state)
        {
            return waiting.Remove(state);
        }
    }
}
