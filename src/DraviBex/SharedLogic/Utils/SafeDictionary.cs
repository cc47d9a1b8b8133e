/*
 * Dictionary subclass that replaces the indexer. Lookups through a reference typed as Dictionary
 * still use the base indexer, because the member is hidden with new rather than overridden.
 */
using System.Collections.Generic;
using DraviBex.NoUnityUtils.Log;

namespace DraviBex.SharedLogic.Utils
{
    /**
     * SafeDictionary make a print logger when asking nonexistent key.
     */
    public class SafeDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        new public TValue this[TKey key]
        {
            get
            {
                TValue value;
                if (TryGetValue(key, out value))
                {
                    return value;
                }

                LogProvider.OnEventLog(key != null ? key.ToString() : "Key is null");
                throw new KeyNotFoundException();
            }

            internal set => base[key] = value;
        }
    }
}
