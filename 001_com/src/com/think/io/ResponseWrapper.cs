using Thrift.Protocol;

namespace com.think.io
{
    /// <summary>A response as it arrived: its type number (Protocol.ResType_*) and its struct, null for none.</summary>
    public class ResponseWrapper
    {
        public byte responseType;
        public TBase response;
    }
}
