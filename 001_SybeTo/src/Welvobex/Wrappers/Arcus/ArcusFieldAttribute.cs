/*
 * A marker for properties that holds a Name, empty by default, and a NonSerialized flag, false by
 * default; code that reads it must use reflection to get these values.
 */
using System;

namespace Welvobex.Wrappers.Arcus
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ArcusFieldAttribute : Attribute
    {
        private string name = "";
        private bool nonserialized = false;
        public ArcusFieldAttribute()
        {
            
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public bool NonSerialized
        {
            get { return nonserialized; }
            set { nonserialized = value; }
        }
    }
}
