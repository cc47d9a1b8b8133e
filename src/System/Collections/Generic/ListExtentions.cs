/*
 * Extension forms of List<T>.ForEach and ConvertAll. C# binds calls to the list's own instance
 * methods ahead of these.
 */
using System.Collections.Generic;

namespace System.Collections.Generic
{
	public static class ListExtentions
	{
		public static void ForEach<T>(this List<T> source, Action<T> action)
		{
			source.ForEach(action);
		}

		public static List<TOutput> ConvertAll<T, TOutput>(this List<T> list, Converter<T, TOutput> converter)
		{
			return list.ConvertAll(converter);
		}
	}
}
