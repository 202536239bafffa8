/*
 * Routes message type 228: while the country fight map viewer is in view, the type is stored on
 * it; otherwise the shared queue cache is asked for it.
 */
namespace com.think.io
{
    public class ResponseAdapter : IAdapter
    {
        public ResponseAdapter() { }
        public void adapterTBase(byte msgType)
        {
            byte num = msgType;
            // Every other message type is ignored and returns without effect.
            if (num != 228)
            {
                return;
            }
            if (global::CountryFightMapViewer.inView == 1)
            {
                global::CountryFightMapViewer.getResponseType = 228;
                return;
            }
            QueueCache.instance.GetResponse(228);
            return;
        }
    }
}
