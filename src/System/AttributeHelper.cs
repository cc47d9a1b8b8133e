/*
 * Static forwards to Attribute.GetCustomAttribute and Attribute.IsDefined for types, assemblies
 * and members. GetCustomAttribute returns null when none is found and throws
 * AmbiguousMatchException when more than one matches.
 */
using System.Reflection;

namespace System
{
	public static class AttributeHelper
	{
		public static Attribute GetCustomAttribute(Type mainType, Type type)
		{
			return global::System.Attribute.GetCustomAttribute(mainType, type);
		}

		public static Attribute GetCustomAttribute(Assembly assembly, Type type)
		{
			return global::System.Attribute.GetCustomAttribute(assembly, type);
		}

		public static Attribute GetCustomAttribute(MemberInfo memberInfo, Type type)
		{
			return global::System.Attribute.GetCustomAttribute(memberInfo, type);
		}

		public static bool IsDefined(MemberInfo memberInfo, Type type)
		{
			return global::System.Attribute.IsDefined(memberInfo, type);
		}
	}
}
