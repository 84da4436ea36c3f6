/*
 * Checks whether one ordering of edges forms a directed trail: each edge must start where the
 * previous one ended, and each edge passed gets its 1-based position written to ResultValue, even
 * when a later edge fails. With isCycle true, the last edge must also end at the first edge's
 * start.
 */
using GrapherDevelopersLibrary;
using GrapherDevelopersLibrary.GraphItems;
using System.Collections.Generic;
using System.Linq;

namespace Solvers.Abstractions
{
    public abstract class DefaultEulerianDirectedSolverBase : DefaultEulerianSolverBase
    {
        protected DefaultEulerianDirectedSolverBase(bool isCycle)
        {
            this.isCycle = isCycle;
        }

        protected override bool AreEdgesLinkedInCurrentPermutation(List<IEdge> edgePermutation)
        {
            IVertex lastLinkedVertex = edgePermutation[0].StartVertex;
            for (int i = 0; i < edgePermutation.Count; i++)
            {
                IEdge actEdge = edgePermutation[i];
                if (actEdge.StartVertex != lastLinkedVertex)
                {
                    return false;
                }
                lastLinkedVertex = actEdge.EndVertex;
                actEdge.ResultValue = i + 1;
            }
            if (!isCycle)
            {
                return true;
            }
            return edgePermutation.Last().EndVertex == edgePermutation[0].StartVertex;
        }
    }
}
