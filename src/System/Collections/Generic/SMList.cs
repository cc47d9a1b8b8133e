/*
 * Subclass of List<T> whose ConvertAll, FindAll and GetRange return SMList results instead of
 * List<T>. Each builds a new list and leaves the source unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic
{
	/// <summary>
	/// Implemented for c#7 Generic naive
	/// </summary>
	[Serializable]
	public class SMList<T>: List<T>
	{
		public SMList()
		{
		}

		public SMList(int capacity)
			: base(capacity)
		{
		}

		public SMList(IEnumerable<T> collection)
			: base(collection)
		{
		}

        ~SMList()
        {
        }

		/// <summary>
		/// Reserves Count slots up front and converts the items in index order.
		/// </summary>
		public SMList<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
		{
			if (converter == null)
				throw new ArgumentNullException("converter");

			var list = new SMList<TOutput>(Count);
			for (int i = 0; i < Count; i++)
			{
				list.Add(converter(this[i]));
			}
			return list;
		}

		public SMList<T> FindAll(Predicate<T> match)
		{
			if (match == null)
				throw new ArgumentNullException("match");

			var list = new SMList<T>();
			for (int i = 0; i < Count; i++)
			{
				T item = this[i];
				if (match(item))
					list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// The new keyword hides List&lt;T&gt;.GetRange, so this version runs only when the static
		/// type is SMList&lt;T&gt;. The base range copy is copied again into an SMList.
		/// </summary>
		public new SMList<T> GetRange(int index, int count)
		{
			return base.GetRange(index, count).ToSMList();
		}
	}
}
