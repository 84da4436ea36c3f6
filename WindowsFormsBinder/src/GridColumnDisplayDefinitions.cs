/*
 * Holds column captions keyed by property name, built from arguments that alternate name and
 * caption, and enumerates them as KeyValuePair<string, string> entries for the grid binder.
 */
using System.Collections;
using System.Collections.Generic;

namespace WindowsFormsBinder
{
    public class GridColumnDisplayDefinitions : IEnumerable
    {
        private Dictionary<string, string> displayNamesByPropertyNames = new Dictionary<string, string>();

        /// <summary>
        /// ("Name", "Full name", "Age") stores only Name: an unpaired last name is dropped, and a
        /// repeated name throws from Dictionary.Add.
        /// </summary>
        public GridColumnDisplayDefinitions(params string[] propNamesAndColumnHeadersByTurns)
        {
            string propName = string.Empty;
            bool mustBeProp = true;
            for (int i = 0; i < propNamesAndColumnHeadersByTurns.Length; i++)
            {
                if (mustBeProp)
                    propName = propNamesAndColumnHeadersByTurns[i];
                else
                    displayNamesByPropertyNames.Add(propName, propNamesAndColumnHeadersByTurns[i]);
                mustBeProp = !mustBeProp;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return displayNamesByPropertyNames.GetEnumerator();
        }
    }
}
