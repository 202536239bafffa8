/*
 * Holds a map id, a direction and two percentages stored as whole numbers, which are read back as
 * fractions by dividing by 100.
 */
namespace com.think.data.cache.player
{
	public class MapOccupyPresent
	{
		public MapOccupyPresent ()
		{
		}
		
		public int		MapId		{get;set;}
		public int 		OldPresent	{get;set;}
		public int 		Present		{get;set;}
		public int 		Direction	{get;set;}

		/// <summary>
		/// Example: OldPresent 45 gives 0.45. Nothing clamps the result, so 150 gives 1.5.
		/// </summary>
		public float getOldPresent()
		{
			return OldPresent/100.0f;
		}

		public float getPresent()
		{
			return Present/100.0f;
		}
	}
}
