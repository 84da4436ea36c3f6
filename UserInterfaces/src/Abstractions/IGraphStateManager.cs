using GrapherDevelopersLibrary.GraphItems;
using System.Linq;
using Tools.Abstractions;

namespace UserInterfaces.Abstractions
{
    /// <summary>
    ///     The object of this kind manages graph states; it enables storing and loading
    ///     shown graph state at any time of the execution of application.
    /// </summary>
    public interface IGraphStateManager
    {
        #region properties
        /// <summary>
        ///     Gets a boolean value indicating whether GraphStateManager has at least one stored state. 
        /// </summary>
        bool HasStateRecorded { get; }
        #endregion

        #region methods
        /// <summary>
        ///     Records the state of shown graph.
        /// </summary>
        /// <param name="graph">
        ///     Current shown graph.
        /// </param>
        /// <param name="maxX">
        ///     Maximum available value of X coordinate in drawing region.
        /// </param>
        /// <param name="maxY">
        ///     Maximum available value of Y coordinate in drawing region.
        /// </param>
        /// <param name="lastVertexName">
        ///     Last name assigned to vertex in current session.
        /// </param>
        /// <param name="lastEdgeName">
        ///     Last name assigned to edge in current session.
        /// </param>
        void RecordState(IGraph graph, int maxX, int maxY, string lastVertexName, string lastEdgeName);
        
        /// <summary>
        ///     Gets the last recorded state.
        /// </summary>
        /// <param name="maxX">
        ///     Maximum available value of X coordinate in drawing region.
        /// </param>
        /// <param name="maxY">
        ///     Maximum available value of Y coordinate in drawing region. 
        /// </param>
        /// <param name="vertexNameProvider">
        ///     Name provider that generates names for vertices and is loaded with the last used state.
        /// </param>
        /// <param name="edgeNameProvider">
        ///     Name provider that generates names for edges and is loaded with the last used state.
        /// </param>
        /// <returns>
        ///     The last recorder graph state.
        /// </returns>
        IGraph GetLastState(int maxX, int maxY, out INameProvider vertexNameProvider, out INameProvider edgeNameProvider);
       
        /// <summary>
        ///     Deltes all recorded states.
        /// </summary>
        void DeleteStates();

        /// <summary>
        ///     Saves shown graf state to file.
        /// </summary>
        /// <param name="graph">
        ///     Shown graph.
        /// </param>
        /// <param name="maxX">
        ///     Maximum available value of X coordinate in drawing region.
        /// </param>
        /// <param name="maxY">
        ///     Maximum available value of Y coordinate in drawing region. 
        /// </param>
        /// <param name="lastVertexName">
        ///     Last name assigned to vertex in current session.
        /// </param>
        /// <param name="lastEdgeName">
        ///     Last name assigned to edge in current session.
        /// </param>
        /// <param name="filePath">
        ///     File path in which information must be saved.
        /// </param>
        /// <returns>
        ///     A name of the saved file - name reduced from the from the whole file path.
        /// </returns>
        string SaveGrapherStateToFile(IGraph graph, int maxX, int maxY,
            string lastVertexName, string lastEdgeName, string filePath);

        /// <summary>
        ///     Loads graph state for further drawing.
        /// </summary>
        /// <param name="filePath">
        ///     File path from which information must be loaded.
        /// </param>
        /// <param name="maxX">
        ///     Maximum available value of X coordinate in drawing region.
        /// </param>
        /// <param name="maxY">
        ///     Maximum available value of Y coordinate in drawing region.
        /// </param>
        /// <param name="lastVertexName">
        ///     Last name assigned to vertex in saved session.
        /// </param>
        /// <param name="lastEdgeName">
        ///     Last name assigned to edge in saved session.
        /// </param>
        /// <returns>
        ///     Desired loaded graph.
        /// </returns>
        IGraph LoadGrapherStateFromFile(string filePath, int maxX, int maxY, out string lastVertexName, out string lastEdgeName);
        #endregion
    }
}
