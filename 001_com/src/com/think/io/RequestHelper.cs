// The game's own request builders (missing from the first commit), written from their callers: the
// wrapper of a CDTimeRequest (request type 28, as RequestFactory.sendCDTimeRequest), for the caller
// to send.
using com.think.messages;

namespace com.think.io
{
    public static class RequestHelper
    {
        /// <summary>type as the callers send it (0, 1 or 2); id is the CDTimeResponse.Id.</summary>
        public static void GetCDTimeRequest(out RequestWrapper rw, byte type, int id)
        {
            CDTimeRequest request = new CDTimeRequest();
            request.Type = type;
            request.Id = id;
            rw = new RequestWrapper();
            rw.requestType = 28;
            rw.request = request;
        }
    }
}
