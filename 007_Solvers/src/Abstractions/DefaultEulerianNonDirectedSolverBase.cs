using GrapherDevelopersLibrary;
using GrapherDevelopersLibrary.GraphItems;
using System.Collections.Generic;
using System.Linq;

namespace Solvers.Abstractions
{
    public abstract class DefaultEulerianNonDirectedSolverBase : DefaultEulerianSolverBase
    {
        protected DefaultEulerianNonDirectedSolverBase(bool isCycle)
        {
            this.isCycle = isCycle;
        }

        protected override bool AreEdgesLinkedInCurrentPermutation(List<IEdge> edgePermutation)
        {
            // The walk starts at the first edge's start vertex, so the first edge is always taken
            // forward; an empty permutation would throw.
            IVertex lastLinkedVertex = edgePermutation[0].StartVertex;
            for (int i = 0; i < edgePermutation.Count; i++)
            {
                IEdge actEdge = edgePermutation[i];
                if (actEdge.StartVertex != lastLinkedVertex && actEdge.EndVertex != lastLinkedVertex)
                {
                    return false;
                }
                // Move to whichever end of the edge is not the vertex just reached, so edges can
                // be crossed either way.
                lastLinkedVertex = lastLinkedVertex == actEdge.StartVertex ? actEdge.EndVertex : actEdge.StartVertex;
                // Each edge gets its 1-based position in the walk, set as soon as it links, before
                // later edges are checked.
                actEdge.ResultValue = i + 1;
            }
            if (!isCycle)
            {
                return true;
            }
            // A cycle needs the last edge's end vertex to equal the first edge's start vertex.
            return edgePermutation.Last().EndVertex == edgePermutation[0].StartVertex;
        }
    }
}
