/*
 * LINQ-style conversions that build SMDictionary and SMList. The two shorter ToSMDictionary
 * overloads route to the three-selector version, which checks its arguments and then enumerates
 * source once, adding each key and element.
 */
using System.Collections.Generic;

namespace System.Linq
{
	/// <summary>
	/// Implemented for c#7 Linq
	/// </summary>
	public static class EnumerableExtensions
	{
		/// <summary>
		/// Uses each element itself as the value and a null comparer, so TKey's default equality
		/// comparer applies.
		/// </summary>
		public static SMDictionary<TKey, TSource> ToSMDictionary<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return source.ToSMDictionary(keySelector, x => x, null);
		}

		public static SMDictionary<TKey, TElement> ToSMDictionary<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector)
		{
			return source.ToSMDictionary(keySelector, elementSelector, null);
		}

		/// <summary>
		/// All arguments are checked before enumeration starts, so a missing selector throws
		/// without reading source.
		/// </summary>
		public static SMDictionary<TKey, TElement> ToSMDictionary<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector, IEqualityComparer<TKey> comparer)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			if (keySelector == null)
				throw new ArgumentNullException("keySelector");

			if (elementSelector == null)
				throw new ArgumentNullException("elementSelector");

			var dictionary = new SMDictionary<TKey, TElement>(comparer);
			// Uses Add, so a repeated key throws ArgumentException and a null key throws
			// ArgumentNullException, and the partly filled dictionary is never returned.
			foreach (var item in source)
				dictionary.Add(keySelector(item), elementSelector(item));
			return dictionary;
		}

		public static SMList<TSource> ToSMList<TSource>(this IEnumerable<TSource> source)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			// Copies the sequence into a new list, so later changes to source do not reach it.
			return new SMList<TSource>(source);
		}
	}
}
