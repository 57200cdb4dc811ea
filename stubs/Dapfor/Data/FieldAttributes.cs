// Stand-in for Dapfor (Dapfor.Net.Data): written from this project's calls; not the vendor's code.
using System;

namespace Dapfor.Net.Data
{
    /// <summary>Names a property as a data field; a grid column with the same Id shows its value.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class FieldAttribute : Attribute
    {
        public FieldAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    /// <summary>The fields of the object this property returns are fields of the owner too.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class CompositeFieldAttribute : Attribute
    {
    }

    /// <summary>The collection this property returns holds the child rows of the owner's row.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class HierarchicalFieldAttribute : Attribute
    {
    }
}
