using Thrift.Protocol;

namespace com.think.io
{
    /// <summary>A request on its way out: its type number (RequestFactory's numbers) and its struct, null for none.</summary>
    public class RequestWrapper
    {
        public byte requestType;
        public TBase request;
    }
}
