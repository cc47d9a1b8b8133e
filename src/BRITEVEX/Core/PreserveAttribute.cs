/*
 * An attribute with no members, allowed on classes, methods, properties, fields and assemblies,
 * and not inherited.
 */
using System;

namespace BRITEVEX.Core
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Assembly, Inherited = false)]
    public class PreserveAttribute : Attribute { }
}
