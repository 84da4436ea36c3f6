namespace GrapherDevelopersLibrary.GraphItems
{
    /// <summary>
    /// An edge from StartVertex to EndVertex. The properties are declared in the order in which
    /// the grids show them as columns.
    /// </summary>
    public interface IEdge
    {
        IVertex StartVertex { get; }
        IVertex EndVertex { get; }
        string Start { get; }
        string End { get; }
        string Name { get; }
        int Weight { get; set; }
        bool IsSelfEdge { get; }
        bool IsMarked { get; set; }
        int ResultValue { get; set; }

        IEdge GetClone();
        bool HasSameNameAs(IEdge edge);
    }
}
