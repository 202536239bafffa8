// The game's own listener of finished guide steps (missing from the first commit): GuideManager
// tells it each step id that ends.
namespace com.think.manager.guide
{
	public interface HandleGuideListener
	{
		void handleGuide (int guideId);
	}
}
