/*
 * Abstract attribute base for fields and properties, allowing one per member and inheritance.
 */
using System;

namespace BRITEVEX.Core.Serialization
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
		protected PropertyAttribute()
		{
		}
    }
}
