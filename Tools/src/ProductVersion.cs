/*
 * Assembly-level attribute holding one string, set only through a constructor; the parameterless
 * form stores an empty string.
 */
using System;

namespace Tools
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ProductVersion : Attribute
    {
        public string Value { get; private set; }

        public ProductVersion() : this(string.Empty) { }
        public ProductVersion(string s)
        {
            Value = s;
        }
    }
}
