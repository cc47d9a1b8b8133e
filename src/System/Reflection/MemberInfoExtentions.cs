namespace System.Reflection
{
	/// <summary>
	/// Implemented for c#7 extentions
	/// </summary>
	public static class MemberInfoExtentions
	{
		public static int MemberType(this MemberInfo _this)
		{
			// The raw MemberTypes flag value, e.g. Method is 8 and Property is 16.
			return (int)_this.MemberType;
		}
	}
}
