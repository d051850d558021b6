using System;
using System.Reflection;

namespace BririDor.Tests
{
    /// <summary>Reads a form's private controls and fields, as the form itself uses them.</summary>
    static class Private
    {
        public static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
