// The game's own guide mark on a control (missing from the first commit), as GuideManager drives
// it; FunctionNotify is the one the scripts have.
namespace com.think.manager.guide
{
	public interface GuideNotify
	{
		int getFunctionId ();

		/// <summary>GuideManager holds the control now (or no longer).</summary>
		void regist ();

		void unregist ();

		/// <summary>The guide step that points at this control.</summary>
		void setGuideItem (GuideItem item);

		/// <summary>0 hidden, 1 locked, 2 usable, 3 usable and lit; after time seconds back to 2.</summary>
		void SetState (byte state, float time, bool isClientControl);
	}
}
