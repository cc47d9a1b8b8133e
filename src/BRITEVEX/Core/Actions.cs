/*
 * Wraps a multicast Action of four arguments in a reference type, so handlers can be added and
 * removed with + and -, compared, and turned back into a plain delegate. The + and - operators
 * change the wrapper in place, so every holder of the same instance sees the change. Once the last
 * handler is removed, - returns null, so a field updated with -= goes back to null. Under ==, a
 * null wrapper and a wrapper with no handlers are equal, and the four-argument SafeInvoke uses
 * that test to skip the call when nothing is subscribed.
 */
using System;
using System.Diagnostics;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core
{
    public class ActionNative<T1, T2, T3, T4>
    {
        /// <summary>
        /// A null wrapper and an empty wrapper both convert to a null delegate, because this ==
        /// test treats both as null.
        /// </summary>
        public static implicit operator Action<T1, T2, T3, T4>(ActionNative<T1, T2, T3, T4> value) { return value == (ActionNative<T1, T2, T3, T4>)null ? null : value.m_delegates; }
        public static implicit operator Delegate(ActionNative<T1, T2, T3, T4> value) { return value == (ActionNative<T1, T2, T3, T4>)null ? null : value.m_delegates; }
        public override int GetHashCode() { return m_delegates == null ? 0 : m_delegates.GetHashCode(); }

        public override bool Equals(object other)
        {
            if (other == null) { return m_delegates == null; }

            var actionNative = other as ActionNative<T1, T2, T3, T4>;
            // Delegate == compares invocation lists rather than reference identity, so two
            // wrappers built from the same handlers are equal.
            if (actionNative != (ActionNative<T1, T2, T3, T4>)null) { return m_delegates == actionNative.m_delegates; }

            var action = other as Action<T1, T2, T3, T4>;
            if (action != null) { return m_delegates == action; }

            return false;
        }

        public static bool operator ==(ActionNative<T1, T2, T3, T4> a, ActionNative<T1, T2, T3, T4> b)
        {
            // An empty wrapper counts as null on either side: a wrapper with no handlers equals a
            // null reference, while a wrapper with one handler never does.
            if ((object)a == null || a.m_delegates == null) { return (object)b == null || b.m_delegates == null; }
            if ((object)b == null) { return false; }
            return a.m_delegates == b.m_delegates;
        }

        public static bool operator !=(ActionNative<T1, T2, T3, T4> a, ActionNative<T1, T2, T3, T4> b) { return !(a == b); }
        public static bool operator ==(ActionNative<T1, T2, T3, T4> a, Action<T1, T2, T3, T4> b)
        {
            if ((object)a == null) { return b == null; }
            return a.m_delegates == b;
        }

        public static bool operator !=(ActionNative<T1, T2, T3, T4> a, Action<T1, T2, T3, T4> b) { return !(a == b); }

        public ActionNative() { }
        public ActionNative(Action<T1, T2, T3, T4> action) { m_delegates = action; }
        /// <summary>
        /// The cast throws InvalidCastException for a delegate of another type; a null delegate
        /// gives an empty wrapper.
        /// </summary>
        public ActionNative(Delegate action) { m_delegates = (Action<T1, T2, T3, T4>)action; }
        ~ActionNative() { }

        public static ActionNative<T1, T2, T3, T4> operator +(ActionNative<T1, T2, T3, T4> smAction, ActionNative<T1, T2, T3, T4> action)
        {
            // An empty right side also passes this test, so the left operand is returned
            // unchanged, and it may be null.
            if (action == (ActionNative<T1, T2, T3, T4>)null) { return smAction; }
            return smAction + action.m_delegates;
        }

        public static ActionNative<T1, T2, T3, T4> operator -(ActionNative<T1, T2, T3, T4> smAction, ActionNative<T1, T2, T3, T4> action)
        {
            if (action == (ActionNative<T1, T2, T3, T4>)null) { return smAction; }
            return smAction - action.m_delegates;
        }

        public static ActionNative<T1, T2, T3, T4> operator +(ActionNative<T1, T2, T3, T4> smAction, Action<T1, T2, T3, T4> action)
        {
            // Adding to null creates a wrapper: if a field is null, field += handler leaves it
            // holding a new wrapper with just that handler. Otherwise the left wrapper itself is
            // changed and returned.
            if (smAction == (ActionNative<T1, T2, T3, T4>)null) { smAction = new ActionNative<T1, T2, T3, T4>(); }
            smAction.m_delegates += action;
            return smAction;
        }

        public static ActionNative<T1, T2, T3, T4> operator -(ActionNative<T1, T2, T3, T4> smAction, Action<T1, T2, T3, T4> action)
        {
            if (smAction == (ActionNative<T1, T2, T3, T4>)null) { return null; }

            smAction.m_delegates -= action;
            if (smAction.m_delegates == null) { return null; }
            return smAction;
        }

        [DebuggerStepThrough]
        public void Invoke(T1 param1, T2 param2, T3 param3, T4 param4) { m_delegates(param1, param2, param3, param4); }
        public Delegate[] GetInvocationList() { return m_delegates.GetInvocationList(); }

        private Action<T1, T2, T3, T4> m_delegates = null;
    }

    public static class ActionNativeExtensions
    {
        [DebuggerStepThrough]
        public static void SafeInvoke(this ActionNative action)
        {
            if (action != (ActionNative)null) { action.Invoke(); }
        }

        [DebuggerStepThrough]
        public static void SafeInvoke<T>(this ActionNative<T> action, T param)
        {
            if (action != (ActionNative<T>)null) { action.Invoke(param); }
        }

        [DebuggerStepThrough]
        public static void SafeInvoke<T1, T2>(this ActionNative<T1, T2> action, T1 param1, T2 param2)
        {
            if (action != (ActionNative<T1, T2>)null) { action.Invoke(param1, param2); }
        }

        [DebuggerStepThrough]
        public static void SafeInvoke<T1, T2, T3>(this ActionNative<T1, T2, T3> action, T1 param1, T2 param2, T3 param3)
        {
            if (action != (ActionNative<T1, T2, T3>)null) { action.Invoke(param1, param2, param3); }
        }

        [DebuggerStepThrough]
        public static void SafeInvoke<T1, T2, T3, T4>(this ActionNative<T1, T2, T3, T4> action, T1 param1, T2 param2, T3 param3, T4 param4)
        {
            // Skips the call when the wrapper is null or has no handlers, since != treats both as
            // null.
            if (action != (ActionNative<T1, T2, T3, T4>)null) { action.Invoke(param1, param2, param3, param4); }
        }
    }
}
