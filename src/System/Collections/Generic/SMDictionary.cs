/*
 * Serializable subclass of Dictionary<TKey, TValue> that adds no behavior. Each constructor
 * forwards to the matching base constructor, and the protected one lets binary serialization
 * rebuild it from SerializationInfo.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace System.Collections.Generic
{
	/// <summary>
	/// Implemented for c#7 Generic naive
	/// </summary>
	[Serializable]
	public class SMDictionary<TKey, TValue>: Dictionary<TKey, TValue>
	{
		public SMDictionary()
		{
		}

		public SMDictionary(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// A null comparer makes the base dictionary use the default equality comparer for TKey.
		/// </summary>
		public SMDictionary(IEqualityComparer<TKey> comparer)
			: base(comparer)
		{
		}

		public SMDictionary(int capacity, IEqualityComparer<TKey> comparer)
			: base(capacity, comparer)
		{
		}

		public SMDictionary(IDictionary<TKey, TValue> dictionary)
			: base(dictionary)
		{
		}

		protected SMDictionary(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

        ~SMDictionary()
        {
        }
	}
}
