/*
 * Pairs a Thrift message object with the MessageType that labels it.
 */
using Thrift.Protocol;
using Thrift;
using Thrift.Collections;



namespace com.think.manager.message
{
	public class MessageItem
	{
		public MessageType msgType;
		public TBase message;
	}
}
