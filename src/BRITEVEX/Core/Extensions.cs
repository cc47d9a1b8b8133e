using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace BRITEVEX.Core
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Put pair with existent key.
        /// Not actually thread-safe, thou...
        /// </summary>
        public static void Set<TKey, TValue>(this Dictionary<TKey, TValue> _this, TKey key, TValue value)
        {
            // Only replaces an existing key; a missing key throws instead of being added.
            if (!_this.ContainsKey(key)) { throw new KeyNotFoundException(key.ToString()); }
            _this[key] = value;
        }
    }

    public static class ExceptionExtensions
    {
        /// <summary>
        /// Throw an exception in separate unhandeled exception
        /// </summary>
        public static void MakeUnhandled(this Exception ex)
        {
            ex.ThrowIfNull("ex");
            // Rethrows on a new thread so the exception reaches the unhandled-exception handler;
            // the caller does not wait for it.
            new Thread(() => { throw new Exception(String.Empty, ex); }).Start();
        }
    }

    public static class GenericObjectExtensions
    {
        public static void ThrowIfNull<T>(this T _this, string name) where T : class
        {
            if (_this == null) { throw new ArgumentNullException(name); }
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Decapitalize string
        /// </summary>
        public static string ToLowerWithUnderscopes(this string _this)
        {
            return Regex.Replace(_this, "([A-Z])([A-Z][a-z])|([a-z])([A-Z])|([a-z])([0-9])", "$1$3$5_$2$4$6").ToLower();
        }

        /// <summary>
        /// Check emptiness
        /// </summary>
        public static bool IsNullOrEmpty(this string _this)
        {
            return String.IsNullOrEmpty(_this);
        }

        /// <summary>
        /// Make another copy of string, happens to be useful.
        /// </summary>
        /// <remarks>Use with caution!</remarks>
        public static string Copy(this string _this)
        {
            return String.Copy(_this);
        }

        /// <summary>
        /// Make a unique instance of string, with no other copies in heap
        /// </summary>
        /// <remarks>Use with caution!</remarks>
        public static string Intern(this string _this)
        {
            return String.Intern(_this);
        }

        /// <summary>
        /// Check whether string is interned
        /// </summary>
        public static string IsInterned(this string _this)
        {
            return String.IsInterned(_this);
        }
    }

    public static class SynchronizationContextExtensions
    {
        /// <summary>
        /// The parameter is captured by the lambda, so the state argument is unused.
        /// </summary>
        public static void Post<T>(this SynchronizationContext _this, Action<T> callback, T parameter) { _this.Post(_ => callback(parameter), null); }
        public static void Post(this SynchronizationContext _this, Action callback) { _this.Post(state => ((Action)state)(), callback); }
        public static void Send<T>(this SynchronizationContext _this, Action<T> callback, T parameter) { _this.Send(_ => callback(parameter), null); }
        public static void Send(this SynchronizationContext _this, Action callback) { _this.Send(state => ((Action)state)(), callback); }
    }
}
