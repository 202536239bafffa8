namespace com.think.manager.message
{
	/// <summary>
	/// The kind of a pushed message. MessageManager hands a message to the listeners whose
	/// getMessageType() equals it: short messages reach both the message screen (SHORT) and the
	/// badge on the main screen (PUSH_MESSAGE), so those names share the value of SHORTMSG.
	/// </summary>
	public enum MessageType
	{
		SHORTMSG = 1,
		SHORT = SHORTMSG,
		PUSH_MESSAGE = SHORTMSG,
		FUNCTION = 2,
	}
}
