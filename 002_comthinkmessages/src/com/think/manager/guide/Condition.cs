namespace com.think.manager.guide
{
	/// <summary>
	/// The condition of a guide step; GuideItem prints it in its summary.
	/// </summary>
	public class Condition
	{
	}
}
