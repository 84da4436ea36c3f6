/*
 * Keeps undo snapshots of a graph and writes or reads the graph as a text design file. Coordinates
 * are stored as whole percentages of the drawing area's maxX and maxY, then scaled back on restore
 * or load, so the graph fits a panel whose size has changed in between. RecordState pushes a
 * rebuilt copy onto a stack and GetLastState pops the newest one, so undo runs last-in, first-out,
 * and callers should check HasStateRecorded before popping. Saving and loading share a line format
 * with *V*, *E* and *** markers. Saving catches errors from writing, and loading catches errors
 * from reading or parsing; both show the message to the user and return null.
 */
using DTO;
using GrapherDevelopersLibrary.GraphItems;
using Domain.GraphItems;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Tools.Abstractions;
using UserInterfaces.UserCommunication;
using UserInterfaces.Abstractions;
using UserInterfaces.Properties;

namespace UserInterfaces.Utilities
{
    public class GraphStateManager : IGraphStateManager
    {
        /// <summary>
        /// Undo snapshots, newest on top; each one holds its own copied vertices and edges, not the
        /// live graph objects.
        /// </summary>
        private readonly Stack<GrapherTabPageState> statesRecorded;
        private readonly IObjectFactory objectFactory;
        private readonly IUserCommunicator userCommunicator;

        public GraphStateManager(IObjectFactory objectFactory)
        {
            statesRecorded = new Stack<GrapherTabPageState>();
            this.objectFactory = objectFactory;
            // The user communicator is fetched once here and reused for save dialogs and error
            // messages.
            userCommunicator = objectFactory.GetUserCommunicator();
        }

        public bool HasStateRecorded => statesRecorded.Any();

        /// <summary>
        /// Coordinates become integer percentages, truncated: X 250 with maxX 800 gives 25000 / 800
        /// = 31. A maxX or maxY of zero throws a DivideByZeroException, which is not caught here.
        /// </summary>
        public void RecordState(IGraph graph, int maxX, int maxY, string lastVertexName, string lastEdgeName)
        {
            var vertices = new List<IVertex>();
            graph.Vertices.ToList().ForEach(v => vertices.Add(new Vertex(100 * v.X / maxX, 100 * v.Y / maxY, v.Name) { ResultValue = v.ResultValue, IsMarked = v.IsMarked }));
            var edges = new List<IEdge>();
            // Edges point at the copied vertices, found by name with HasSameNameAs, so the
            // snapshot shares no vertex objects with the live graph; an edge whose endpoint has no
            // copy makes First throw.
            graph.Edges.ToList().ForEach(e => edges.Add(new Edge(vertices.First(v => v.HasSameNameAs(e.StartVertex)), vertices.First(v => v.HasSameNameAs(e.EndVertex)), e.Name, e.Weight) { ResultValue = e.ResultValue, IsMarked = e.IsMarked }));
            var state = new GrapherTabPageState(new Graph(vertices, edges), lastVertexName, lastEdgeName);
            statesRecorded.Push(state);
        }

        /// <summary>
        /// Stack.Pop throws InvalidOperationException when nothing is recorded. Percentages are
        /// scaled to the current size, so the 31 recorded with maxX 800 comes back as 248, not 250.
        /// </summary>
        public IGraph GetLastState(int maxX, int maxY, out INameProvider vertexNameProvider, out INameProvider edgeNameProvider)
        {
            var state = statesRecorded.Pop();
            var vertices = new List<IVertex>();
            var graph = state.Graph;
            graph.Vertices.ToList().ForEach(v => vertices.Add(new Vertex(v.X * maxX / 100, v.Y * maxY / 100, v.Name) { ResultValue = v.ResultValue, IsMarked = v.IsMarked }));
            var edges = new List<IEdge>();
            graph.Edges.ToList().ForEach(e => edges.Add(new Edge(vertices.First(v => v.HasSameNameAs(e.StartVertex)), vertices.First(v => v.HasSameNameAs(e.EndVertex)), e.Name, e.Weight) { ResultValue = e.ResultValue, IsMarked = e.IsMarked }));
            // Fresh name providers are created and seeded with the latest vertex and edge names
            // stored in the snapshot.
            vertexNameProvider = objectFactory.GetNameProvider(true);
            vertexNameProvider.SetLatestName(state.LastVertexName);
            edgeNameProvider = objectFactory.GetNameProvider(false);
            edgeNameProvider.SetLatestName(state.LastEdgeName);
            return new Graph(vertices, edges);
        }

        public void DeleteStates() => statesRecorded.Clear();

        /// <summary>
        /// A null or empty filePath makes the user pick one; if that also gives none, nothing is
        /// written and null is returned. On success the path that was used is returned.
        /// </summary>
        public string SaveGrapherStateToFile(IGraph graph, int maxX, int maxY, string lastVertexName, string lastEdgeName, string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                filePath = userCommunicator.GetFilePathForSaving("Grapher Design File | *.gdf");
            if (string.IsNullOrEmpty(filePath)) 
                return null;
            // The first line is the file name without its directory or the .gdf text; loading
            // skips this line.
            var header = filePath.Split('\\', '/').Last().Replace(".gdf", "");
            // Layout: header, last vertex name, last edge name, *V*, one x;y;name line per vertex,
            // *E*, one start;end;name;weight line per edge, then ***. ResultValue and IsMarked are
            // not written.
            var lines = new List<string>();
            lines.Add(header);
            lines.Add(lastVertexName);
            lines.Add(lastEdgeName);
            lines.Add("*V*");
            graph.Vertices.ToList().ForEach(v => 
                                            {
                                                int x = 100 * v.X / maxX;
                                                int y = 100 * v.Y / maxY;
                                                lines.Add($"{x};{y};{v.Name}");
                                            });
            lines.Add("*E*");
            graph.Edges.ToList().ForEach(e =>
                                            {
                                                // Loading looks up the first two fields of this line
                                                // by vertex name.
                                                lines.Add($"{e.Start};{e.End};{e.Name};{e.Weight}");
                                            });
            lines.Add("***");
            try
            {
                using (var writer = new StreamWriter(filePath))
                {
                    lines.ForEach(l => writer.WriteLine(l));
                    writer.Flush();
                }
                return filePath;
            }
            catch (System.Exception ex)
            {
                // Write errors, such as a bad path or no access, are shown to the user rather than
                // thrown.
                userCommunicator.ShowMessage(Resources.ErrorText, ex.Message, true);
            }
            return null;
        }

        public IGraph LoadGrapherStateFromFile(string filePath, int maxX, int maxY, out string lastVertexName, out string lastEdgeName)
        {
            try
            {
                var lines = new List<string>();
                using (var reader = new StreamReader(filePath))
                {
                    while (!reader.EndOfStream)
                        lines.Add(reader.ReadLine());
                }
                lastVertexName = lines[1];
                lastEdgeName = lines[2];
                var vertices = new List<IVertex>();
                // Index 4 is the first vertex line, after the header, the two names and *V*.
                int i = 4;
                string line = lines[i];
                // A missing *E* or *** marker runs the index past the end of the list; that
                // exception is caught below and the load returns null.
                while (line != "*E*")
                {
                    i++;
                    string[] lineData = line.Split(';');
                    // Scaling back: a stored 31 with maxX 800 gives 31 * 800 / 100 = 248.
                    int x = int.Parse(lineData[0]) * maxX / 100;
                    int y = int.Parse(lineData[1]) * maxY / 100;
                    string name = lineData[2];
                    vertices.Add(new Vertex(x, y, name));
                    line = lines[i];
                }
                var edges = new List<IEdge>();
                // Skip the *E* marker line.
                i++;
                line = lines[i];
                while (line != "***")
                {
                    i++;
                    string[] lineData = line.Split(';');
                    // First throws if no vertex has that name, which also ends in the catch.
                    var startVertex = vertices.First(v => v.Name == lineData[0]);
                    var endVertex = vertices.First(v => v.Name == lineData[1]);
                    string name = lineData[2];
                    int weight = int.Parse(lineData[3]);
                    edges.Add(new Edge(startVertex, endVertex, name, weight));
                    line = lines[i];
                }
                return new Graph(vertices, edges);
            }
            catch (System.Exception ex)
            {
                // Out parameters must be assigned on every path, so a failed load leaves them
                // empty.
                lastVertexName = "";
                lastEdgeName = "";
                userCommunicator.ShowMessage(Resources.ErrorText, ex.Message, true);
            }
            return null;
        }
    }
}
