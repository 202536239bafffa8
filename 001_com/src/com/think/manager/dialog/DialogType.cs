namespace com.think.manager.dialog
{

    /// <summary>
    ///  Dialog type enums
    /// </summary>
    public enum DialogType : byte
    {

        /// <summary>
        ///  Null dialog
        /// </summary>
        NULL = 255,

        /// <summary>
        ///  Dialog 
        /// </summary>
        Dialog = 3,

        /// <summary>
        ///  It's a message
        /// </summary>
        Message = 2,

        /// <summary>
        ///  Tip a webview
        /// </summary>
        Tip = 4,

        /// <summary>
        /// 世界通知
        /// </summary>

        Notice = 1,

        /// <summary>
        /// 本国消息
        /// </summary>

        Trumpet = 0,
        /// <summary>
        /// 跨国消息
        /// </summary>
        TrumpetCountry = 6,

        /// <summary>
        /// Values are set explicitly and out of order; NULL uses 255, the top byte value, so it
        /// never collides with real types.
        /// </summary>
        PlayerLevelUp = 5,

        /// <summary>
        ///  Shu, WU, WEI
        /// </summary>

        SSS = 12
    }
}
