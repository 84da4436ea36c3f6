/*
 * Represents a named point that has integer coordinates, a mark and in/out degree counters. Graph
 * sets the counters as edges come and go, and vertices are identified by name.
 */
using System;
using Domain.Properties;
using GrapherDevelopersLibrary.GraphItems;

namespace Domain.GraphItems
{
    public class Vertex : 
        IVertex
    {
        /// <summary>
        /// Coordinates accept any int, and an empty or null name throws. Degrees start at 0.
        /// </summary>
        public Vertex(int x, int y, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(Resources.NeedVertexNameMessage);
            }

            X = x;
            Y = y;
            Name = name;
            IsMarked = false;
            InputDegree = 0;
            OutputDegree = 0;
        }

        #region Properties
        public int X { get; set; }

        public int Y { get; set; }

        public string Name { get; }

        public bool IsMarked { get; set; }

        public int InputDegree { get; set; }

        public int OutputDegree { get; set; }

        /// <summary>
        /// A self edge raises both counters, so it counts twice here.
        /// </summary>
        public int Degree => InputDegree + OutputDegree;

        public int ResultValue { get; set; }
        #endregion
        /// <summary>
        /// The clone gets the position, degrees and mark, but not ResultValue.
        /// </summary>
        public IVertex GetClone()
            => new Vertex(X, Y, Name)
            {
                InputDegree = InputDegree,
                OutputDegree = OutputDegree,
                IsMarked = IsMarked
            };
        
        /// <summary>
        /// Compares names with ordinal string equality. A null argument throws when its Name is
        /// read.
        /// </summary>
        public bool HasSameNameAs(IVertex vertex)
            => Name == vertex.Name;
    }
}
