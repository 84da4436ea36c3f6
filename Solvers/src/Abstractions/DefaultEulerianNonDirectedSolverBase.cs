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

        /// <summary>
        /// The first edge is tried from both of its ends; an empty permutation would throw.
        /// </summary>
        protected override bool AreEdgesLinkedInCurrentPermutation(List<IEdge> edgePermutation)
            => AreEdgesLinkedFrom(edgePermutation[0].StartVertex, edgePermutation)
               || AreEdgesLinkedFrom(edgePermutation[0].EndVertex, edgePermutation);

        private bool AreEdgesLinkedFrom(IVertex firstVertex, List<IEdge> edgePermutation)
        {
            IVertex lastLinkedVertex = firstVertex;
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
            // A cycle needs the walk to end at the vertex it started from.
            return lastLinkedVertex == firstVertex;
        }
    }
}
