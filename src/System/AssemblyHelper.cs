/*
 * Queries the assemblies loaded into the current AppDomain, either all of them or one by its
 * simple name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System
{
	public static class AssemblyHelper
	{
		public static Assembly GetAssemblyByName(string name)
		{
			// Matches the simple name exactly. It gives null when none is loaded, and
			// SingleOrDefault throws InvalidOperationException if several share it.
			return AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name == name);
		}

		public static IEnumerable<Assembly> GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}
	}
}
