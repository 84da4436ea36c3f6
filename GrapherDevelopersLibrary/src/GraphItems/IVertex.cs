namespace GrapherDevelopersLibrary.GraphItems
{
    /// <summary>
    /// A vertex of a graph. The properties are declared in the order in which the grids show
    /// them as columns.
    /// </summary>
    public interface IVertex
    {
        int X { get; set; }
        int Y { get; set; }
        string Name { get; }
        bool IsMarked { get; set; }
        int InputDegree { get; set; }
        int OutputDegree { get; set; }
        int Degree { get; }
        int ResultValue { get; set; }

        IVertex GetClone();
        bool HasSameNameAs(IVertex vertex);
    }
}
