/*
 * Extension forms of EventInfo.GetAddMethod and GetRemoveMethod, which return only public
 * accessors.
 */
using System.Reflection;

namespace System
{
	public static class EventInfoExtentions
	{
		public static MethodInfo GetAddMethod(this EventInfo _this)
		{
			return _this.GetAddMethod();
		}

		public static MethodInfo GetRemoveMethod(this EventInfo _this)
		{
			return _this.GetRemoveMethod();
		}
	}
}
