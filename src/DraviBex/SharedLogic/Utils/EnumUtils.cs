/*
 * Typed enumeration of an enum's declared values through Enum.GetValues, cast to T.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DraviBex.SharedLogic.Utils
{
    public static class EnumUtils
    {
        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
