using System.Collections.Generic;

namespace DraviBex.SharedLogic.Utils
{
    public static class ListUtils
    {
        /// <summary>
        /// The index of the last element, -1 for an empty list.
        /// </summary>
        public static int IndexOfLast<T>(this List<T> list)
        {
            return list.Count - 1;
        }
    }
}
