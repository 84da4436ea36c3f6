namespace CustomControls
{
    /// <summary>
    /// Defines the possible states of the interactive graph canvas.
    /// </summary>
    internal enum CanvasState
    {
        /// <summary>
        /// The default interaction mode.
        /// </summary>
        Default,

        /// <summary>
        /// The state in which the user is creating a new edge.
        /// </summary>
        EdgeMode
    }
}
