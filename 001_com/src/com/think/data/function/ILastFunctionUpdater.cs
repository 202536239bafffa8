namespace com.think.data.function
{
	/// <summary>
	/// Implemented by views refreshed when a function item changes.
	/// </summary>
	public interface ILastFunctionUpdater
	{
		///<summary>
		/// update the view
		///</summary>
		///<param name="item"> the function item </param>
        void UpdateLastFunction(FunctionItem item);
	}
}
