// The game's own reminder kinds (missing from the first commit): DialogItem.requestType (Type) and
// confirmType (CurrentAction) of a reminder; dialogmanager and CountryFightMapViewer use 69 and 0.
namespace com.think.manager.dialog
{
    public static class ReminderSource
    {
        public enum Type
        {
            /// <summary>A country-fight trumpet (DialogType.TrumpetCountry).</summary>
            TrumpetCountry = 69
        }

        public enum CurrentAction
        {
            /// <summary>Nothing more to confirm.</summary>
            NoMore = 0
        }
    }
}
