/*
 * Extension forms of PropertyInfo accessor lookups. The parameterless versions return only public
 * accessors, and the nonPublic versions with true also return non-public ones. Each returns null
 * when no matching accessor exists.
 */
namespace System.Reflection
{
	/// <summary>
	/// Implemented for c# extentions
	/// </summary>
	public static class PropertyInfoExtentions
	{
		public static MethodInfo GetGetMethod(this PropertyInfo _this)
		{
			return _this.GetGetMethod();
		}

		public static MethodInfo GetGetMethod(this PropertyInfo _this, bool nonPublic)
		{
			return _this.GetGetMethod(nonPublic);
		}

		public static MethodInfo GetSetMethod(this PropertyInfo _this)
		{
			return _this.GetSetMethod();
		}

		public static MethodInfo GetSetMethod(this PropertyInfo _this, bool nonPublic)
		{
			return _this.GetSetMethod(nonPublic);
		}
	}
}
