// The game's own listener of MessageManager (missing from the first commit): it hears the messages
// of the type it names.
namespace com.think.manager.message
{
	public interface MessageListener
	{
		MessageType getMessageType ();

		void OnMessage (MessageItem message);
	}
}
