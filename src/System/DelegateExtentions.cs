/*
 * Exposes a delegate's Method property as an extension method call.
 */
using System.Reflection;

namespace System
{
	public static class DelegateExtentions
	{
		public static MethodInfo Method(this Delegate _this)
		{
			return _this.Method;
		}
	}
}
