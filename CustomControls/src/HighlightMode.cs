namespace CustomControls
{
    /// <summary>
    /// Defines the mode for highlighting edges in the UI.
    /// </summary>
    public enum HighlightMode
    {
        /// <summary>
        /// Highlight the edge only if it is selected.
        /// </summary>
        HighlightIfSelected = 1,

        /// <summary>
        /// Highlight the edge if it is marked.
        /// </summary>
        HighlightIfMarked = 2
    }
}
