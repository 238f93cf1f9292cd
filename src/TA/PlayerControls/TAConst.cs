namespace TA.PlayerControls
{
    /// <summary>
    /// String constants shared by the AA controls..
    /// </summary>
    public static class TAConst
    {
        /// <summary>
        /// Font family every AA control falls back to..
        /// </summary>
        public const string AA_DEFAULT_FONT = "Tahoma";

        /// <summary>
        /// Description shown in the folder browse dialog..
        /// </summary>
        public const string FOLDER_BROWSE_MSG = "Select a folder";

        /// <summary>
        /// Default text of AALabel..
        /// </summary>
        public const string BROWSE_LABEL = "Label";
    }

    /// <summary>
    /// Sets a path on the UI thread of the browse control's textbox..
    /// </summary>
    public delegate void path_delegate(string e);
}
