namespace com.think.manager.activite_Server
{
    /// <summary>
    /// The level returned lets an updater identify itself; each update comes with an Add or Del
    /// operation.
    /// </summary>
    public interface IActiviteUpdater
    {
        ///<summary> Gets the activite level.</summary>
        /// <returns>The activite level. </returns>
        byte GetActiviteLevel();

        void UpdateActiviteUpdate(SkipHintItem SkipItem, ActiviteType operationType);
    }
}
