namespace Tools.Abstractions
{
    /// <summary>
    /// Hands out the names of new vertices or edges one after another.
    /// </summary>
    public interface INameProvider
    {
        string GetNextName();
        /// <summary>
        /// The next name handed out is the one after the given name; a null or empty name starts
        /// from the beginning.
        /// </summary>
        void SetLatestName(string name);
    }
}
