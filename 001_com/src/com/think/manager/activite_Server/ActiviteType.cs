namespace com.think.manager.activite_Server
{
    /// <summary>
    /// Starts at 1, so the default value 0 matches neither Add nor Del.
    /// </summary>
    public enum ActiviteType : byte
    {
        /// <summary>
        ///  add
        /// </summary>
        Add = 1,
        /// <summary>
        ///  del
        /// </summary>
        Del = 2

    }
}
