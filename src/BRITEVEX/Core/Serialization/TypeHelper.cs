using System;

namespace BRITEVEX.Core.Serialization
{
	public static class TypeHelper
	{
		/// <summary>
		/// One shared zero-length array, so callers need not allocate a new one each time.
		/// </summary>
		public static readonly Type[] EmptyTypes = new Type[0];
	}
}
