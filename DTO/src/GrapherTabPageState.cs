/*
 * Holds a graph together with the last vertex name and last edge name passed in, and all three can
 * be replaced later.
 */
using GrapherDevelopersLibrary.GraphItems;

namespace DTO {
	public class GrapherTabPageState {

		public GrapherTabPageState(IGraph graph, string lastVertexName, string lastEdgeName) {
			Graph = graph;
			LastVertexName = lastVertexName;
			LastEdgeName = lastEdgeName;
		}

		public IGraph Graph { get; set; }
		public string LastVertexName { get; set; }
		public string LastEdgeName { get; set; }
	}
}
