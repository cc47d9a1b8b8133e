/*
 * Extension form of Assembly.GetTypes that forwards to the assembly's own method.
 */
using System.Reflection;

namespace System
{
	public static class AssemblyExtention
	{
		public static Type[] GetTypes(this Assembly _this)
		{
			return _this.GetTypes();
		}
	}
}
