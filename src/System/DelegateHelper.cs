/*
 * Static forward to Delegate.CreateDelegate that binds methodInfo to target under the given
 * delegate type.
 */
using System.Reflection;

namespace System
{
	public static class DelegateHelper
	{
		public static Delegate CreateDelegate(Type delegateType, object target, MethodInfo methodInfo)
		{
			return Delegate.CreateDelegate(delegateType, target, methodInfo);
		}
	}
}
