/*
 * Wraps one multicast delegate field so that handler lists taking zero to three arguments can be
 * combined, removed, compared and invoked through a single reference type. The four classes repeat
 * one scheme, each for its own Action signature. The + and - operators edit the wrapped delegate
 * in place. The overloaded == treats a wrapper with no handlers as equal to null. Implicit
 * conversions hand back the raw delegate. Because == is overloaded, every null check here that
 * does not cast to object also matches an empty wrapper.
 */
using System;
using System.Diagnostics;

namespace BRITEVEX.Core
{
	/// <summary>
	/// Native action wrapper
	/// </summary>
	public class ActionNative
	{
		#region Compatible data exchange

		/// <summary>
		/// action to native
		/// </summary>
		public static implicit operator System.Action(ActionNative value)
		{
			// This goes through the overloaded ==, so both a null reference and a wrapper with no
			// handlers turn into a null Action without the field being read.
			if (value == (ActionNative)null)
				return null;
			return value.m_delegates;
		}

		/// <summary>
		/// Converts to the base Delegate type under the same null-or-empty rule as the Action
		/// conversion.
		/// </summary>
		public static implicit operator System.Delegate(ActionNative value)
		{
			if (value == (ActionNative)null)
				return null;
			return (System.Delegate)value.m_delegates;
		}
		#endregion

		#region Override basic

		/// <summary>
		/// Hashes the wrapped delegate, so wrappers whose delegates compare equal give equal
		/// hashes, and an empty wrapper hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			return m_delegates == null ? 0 : m_delegates.GetHashCode();
		}

		/// <summary>
		/// Accepts another wrapper or a bare System.Action and compares delegates by value, meaning
		/// the same methods and targets in the same order. Any other object gives false, and null
		/// matches only an empty wrapper.
		/// </summary>
		public override bool Equals(object other)
		{
			if (other == null)
				return m_delegates == null;

			ActionNative action = other as ActionNative;
			if ((object)action != null)
				return m_delegates == action.m_delegates;

			System.Action native = other as System.Action;
			if ((object)native != null)
				return (System.Delegate)m_delegates == (System.Delegate)native;

			return false;
		}

		/// <summary>
		/// A null reference and a wrapper with no handlers are interchangeable here. When a is
		/// either, the result is true exactly when b is also null or empty. The casts to object
		/// keep this operator from calling itself.
		/// </summary>
		public static bool operator == (ActionNative a, ActionNative b)
		{
			if ((object)a == null || a.m_delegates == null)
				return (object)b == null || b.m_delegates == null;

			if ((object)b == null)
				return false;

			return a.m_delegates == b.m_delegates;
		}

		public static bool operator != (ActionNative a, ActionNative b)
		{
			return !(a == b);
		}

		/// <summary>
		/// A null wrapper equals only a null Action. Otherwise Delegate equality decides, so an
		/// empty wrapper also equals a null Action.
		/// </summary>
		public static bool operator == (ActionNative a, System.Action b)
		{
			if ((object)a == null)
				return b == null;

			return (System.Delegate)a.m_delegates == (System.Delegate)b;
		}

		public static bool operator != (ActionNative a, System.Action b)
		{
			return !(a == b);
		}
		#endregion

		#region Data | Ctor | Dtor
		/// <summary>
		/// Holds the whole invocation list, and null means no handlers. Delegates are immutable, so
		/// + and - replace this field, but the wrapper that owns it is shared by every reference to
		/// it.
		/// </summary>
		System.Action m_delegates = null;
		public ActionNative()
		{
		}

		public ActionNative(System.Action action)
		{
			m_delegates = action;
		}

		/// <summary>
		/// The cast needs the argument's runtime type to be System.Action. A delegate of another
		/// type with the same signature throws InvalidCastException, while null is stored as no
		/// handlers.
		/// </summary>
		public ActionNative(System.Delegate action)
		{
			m_delegates = (System.Action)action;
		}

		~ActionNative()
		{
		}
		#endregion

		#region Method
		/// <summary>
		/// A null or empty right operand returns the left one as it is, which may be null.
		/// Otherwise this forwards to the Action overload, which edits the left wrapper in place.
		/// </summary>
		public static ActionNative operator + (ActionNative smAction, ActionNative action)
		{
			if (action == (ActionNative)null)
				return smAction;
			return smAction + action.m_delegates;
		}

		/// <summary>
		/// A null or empty right operand returns the left one unchanged. Otherwise removal goes
		/// through the Action overload, which can return null.
		/// </summary>
		public static ActionNative operator - (ActionNative smAction, ActionNative action)
		{
			if (action == (ActionNative)null)
				return smAction;
			return smAction - action.m_delegates;
		}

		/// <summary>
		/// Appends to the left wrapper itself and returns that same instance, so after b = a + h
		/// both a and b refer to one wrapper holding h. A left operand that is null or only empty
		/// compares equal to null, so a new wrapper is made and the empty one passed in stays
		/// untouched.
		/// </summary>
		public static ActionNative operator + (ActionNative smAction, System.Action action)
		{
			if (smAction == (ActionNative)null)
			{
				smAction = new ActionNative();
			}
			smAction.m_delegates += action;
			return smAction;
		}

		/// <summary>
		/// Standard delegate subtraction removes the last matching occurrence of action, in place.
		/// Null is returned once no handlers remain, so x -= h on the final handler leaves x null,
		/// while other references to the same wrapper still hold it with an empty list.
		/// </summary>
		public static ActionNative operator - (ActionNative smAction, System.Action action)
		{
			if (smAction == (ActionNative)null)
			{
				return null;
			}

			smAction.m_delegates -= action;
			if (smAction.m_delegates == null)
				return null;

			return smAction;
		}

		/// <summary>
		/// Runs every handler in list order, and with no handlers the call on the null field throws
		/// NullReferenceException. DebuggerStepThrough keeps the debugger from stopping in this
		/// frame while stepping.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public void Invoke ()
		{
			m_delegates();
		}

		/// <summary>
		/// Returns the handlers as separate delegates in call order. It needs at least one handler,
		/// since the null field has no list to read.
		/// </summary>
		public Delegate[] GetInvocationList()
		{
			return m_delegates.GetInvocationList();
		}
		#endregion
	}

	/// <summary>
	/// Native action wrapper
	/// </summary>
	public class ActionNative<T>
	{

		#region Compatible data exchange
		/// <summary>
		/// action to native
		/// </summary>
		public static implicit operator System.Action<T>(ActionNative<T> value)
		{
			// Same rule as the parameterless wrapper: a null or empty wrapper gives a null
			// Action<T>.
			if (value == (ActionNative<T>)null)
				return null;
			return value.m_delegates;
		}

		public static implicit operator System.Delegate(ActionNative<T> value)
		{
			if (value == (ActionNative<T>)null)
				return null;
			return (System.Delegate)value.m_delegates;
		}
		#endregion

		#region Override basic
		public override int GetHashCode()
		{
			return m_delegates == null ? 0 : m_delegates.GetHashCode();
		}

		/// <summary>
		/// Compares by delegate value against another wrapper of the same type argument or a bare
		/// Action&lt;T&gt;. Every other object yields false.
		/// </summary>
		public override bool Equals(object other)
		{
			if (other == null)
				return m_delegates == null;

			ActionNative<T> action = other as ActionNative<T>;
			if ((object)action != null)
				return m_delegates == action.m_delegates;

			System.Action<T> native = other as System.Action<T>;
			if ((object)native != null)
				return (System.Delegate)m_delegates == (System.Delegate)native;

			return false;
		}

		/// <summary>
		/// Null-or-empty on the left matches only null-or-empty on the right. Otherwise the two
		/// delegates must be equal.
		/// </summary>
		public static bool operator == (ActionNative<T> a, ActionNative<T> b)
		{
			if ((object)a == null || a.m_delegates == null)
				return (object)b == null || b.m_delegates == null;

			if ((object)b == null)
				return false;

			return a.m_delegates == b.m_delegates;
		}

		public static bool operator != (ActionNative<T> a, ActionNative<T> b)
		{
			return !(a == b);
		}

		public static bool operator == (ActionNative<T> a, System.Action<T> b)
		{
			if ((object)a == null)
				return b == null;

			return (System.Delegate)a.m_delegates == (System.Delegate)b;
		}

		public static bool operator != (ActionNative<T> a, System.Action<T> b)
		{
			return !(a == b);
		}
		#endregion

		#region Data | Ctor | Dtor

		/// <summary>
		/// Invocation list for one-argument handlers, and null while nothing is attached.
		/// </summary>
		System.Action<T> m_delegates = null;
		public ActionNative()
		{
		}

		public ActionNative(System.Action<T> action)
		{
			m_delegates = action;
		}

		/// <summary>
		/// Throws InvalidCastException unless the delegate's runtime type converts to
		/// Action&lt;T&gt;, while null gives an empty wrapper.
		/// </summary>
		public ActionNative(System.Delegate action)
		{
			m_delegates = (System.Action<T>)action;
		}

		~ActionNative()
		{
		}
		#endregion

		#region Method
		public static ActionNative<T> operator + (ActionNative<T> smAction, ActionNative<T> action)
		{
			if (action == (ActionNative<T>)null)
				return smAction;
			return smAction + action.m_delegates;
		}

		public static ActionNative<T> operator - (ActionNative<T> smAction, ActionNative<T> action)
		{
			if (action == (ActionNative<T>)null)
				return smAction;
			return smAction - action.m_delegates;
		}

		/// <summary>
		/// The left wrapper is changed and returned. Only a null or empty left side gets a new
		/// instance.
		/// </summary>
		public static ActionNative<T> operator + (ActionNative<T> smAction, System.Action<T> action)
		{
			if (smAction == (ActionNative<T>)null)
			{
				smAction = new ActionNative<T>();
			}
			smAction.m_delegates += action;
			return smAction;
		}

		/// <summary>
		/// Returns null when the removal empties the list, so x -= h on the last handler sets x to
		/// null.
		/// </summary>
		public static ActionNative<T> operator - (ActionNative<T> smAction, System.Action<T> action)
		{
			if (smAction == (ActionNative<T>)null)
			{
				return null;
			}

			smAction.m_delegates -= action;
			if (smAction.m_delegates == null)
				return null;

			return smAction;
		}

		/// <summary>
		/// Passes param to each handler in order, and throws NullReferenceException when no handler
		/// is attached.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public void Invoke (T param)
		{
			m_delegates(param);
		}

		/// <summary>
		/// Lists the attached handlers in call order and needs at least one.
		/// </summary>
		public Delegate[] GetInvocationList()
		{
			return m_delegates.GetInvocationList();
		}

		#endregion
	}

	/// <summary>
	/// Native action wrapper
	/// </summary>
	public class ActionNative<T1, T2>
	{

		#region Compatible data exchange
		/// <summary>
		/// action to native
		/// </summary>
		public static implicit operator System.Action<T1, T2>(ActionNative<T1, T2> value)
		{
			// Null or empty gives a null Action<T1, T2>, and otherwise the stored list is returned
			// as is.
			if (value == (ActionNative<T1, T2>)null)
				return null;
			return value.m_delegates;
		}

		public static implicit operator System.Delegate(ActionNative<T1, T2> value)
		{
			if (value == (ActionNative<T1, T2>)null)
				return null;
			return (System.Delegate)value.m_delegates;
		}
		#endregion

		#region Override basic
		public override int GetHashCode()
		{
			return m_delegates == null ? 0 : m_delegates.GetHashCode();
		}

		public override bool Equals(object other)
		{
			if (other == null)
				return m_delegates == null;

			ActionNative<T1, T2> action = other as ActionNative<T1, T2>;
			if ((object)action != null)
				return m_delegates == action.m_delegates;

			System.Action<T1, T2> native = other as System.Action<T1, T2>;
			if ((object)native != null)
				return (System.Delegate)m_delegates == (System.Delegate)native;

			return false;
		}

		/// <summary>
		/// Empty and null wrappers are equal to each other. Non-empty wrappers are equal when their
		/// delegates are.
		/// </summary>
		public static bool operator == (ActionNative<T1, T2> a, ActionNative<T1, T2> b)
		{
			if ((object)a == null || a.m_delegates == null)
				return (object)b == null || b.m_delegates == null;

			if ((object)b == null)
				return false;

			return a.m_delegates == b.m_delegates;
		}

		public static bool operator != (ActionNative<T1, T2> a, ActionNative<T1, T2> b)
		{
			return !(a == b);
		}

		public static bool operator == (ActionNative<T1, T2> a, System.Action<T1, T2> b)
		{
			if ((object)a == null)
				return b == null;

			return (System.Delegate)a.m_delegates == (System.Delegate)b;
		}

		public static bool operator != (ActionNative<T1, T2> a, System.Action<T1, T2> b)
		{
			return !(a == b);
		}
		#endregion

		#region Data | Ctor | Dtor

		/// <summary>
		/// Invocation list for two-argument handlers, and null while empty.
		/// </summary>
		System.Action<T1, T2> m_delegates = null;
		public ActionNative()
		{
		}

		public ActionNative(System.Action<T1, T2> action)
		{
			m_delegates = action;
		}

		/// <summary>
		/// The runtime type of action must convert to Action&lt;T1, T2&gt;, or the cast throws.
		/// </summary>
		public ActionNative(System.Delegate action)
		{
			m_delegates = (System.Action<T1, T2>)action;
		}

		~ActionNative()
		{
		}
		#endregion

		#region Method
		public static ActionNative<T1, T2> operator + (ActionNative<T1, T2> smAction, ActionNative<T1, T2> action)
		{
			if (action == (ActionNative<T1, T2>)null)
				return smAction;
			return smAction + action.m_delegates;
		}

		public static ActionNative<T1, T2> operator - (ActionNative<T1, T2> smAction, ActionNative<T1, T2> action)
		{
			if (action == (ActionNative<T1, T2>)null)
				return smAction;
			return smAction - action.m_delegates;
		}

		/// <summary>
		/// Mutates and returns the left wrapper, creating one only when it is null or empty.
		/// </summary>
		public static ActionNative<T1, T2> operator + (ActionNative<T1, T2> smAction, System.Action<T1, T2> action)
		{
			if (smAction == (ActionNative<T1, T2>)null)
			{
				smAction = new ActionNative<T1, T2>();
			}
			smAction.m_delegates += action;
			return smAction;
		}

		/// <summary>
		/// A null or empty left side yields null, as does removing the final handler.
		/// </summary>
		public static ActionNative<T1, T2> operator - (ActionNative<T1, T2> smAction, System.Action<T1, T2> action)
		{
			if (smAction == (ActionNative<T1, T2>)null)
			{
				return null;
			}

			smAction.m_delegates -= action;
			if (smAction.m_delegates == null)
				return null;

			return smAction;
		}

		/// <summary>
		/// Calls each handler with both arguments, in list order.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public void Invoke (T1 param1, T2 param2)
		{
			m_delegates(param1, param2);
		}

		public Delegate[] GetInvocationList()
		{
			return m_delegates.GetInvocationList();
		}

		#endregion
	}
	/// <summary>
	/// Native action wrapper
	/// </summary>
	public class ActionNative<T1, T2, T3>
	{

		#region Compatible data exchange
		/// <summary>
		/// action to native
		/// </summary>
		public static implicit operator System.Action<T1, T2, T3>(ActionNative<T1, T2, T3> value)
		{
			// A null or empty wrapper converts to null, and a populated one yields its Action<T1,
			// T2>.
			if (value == (ActionNative<T1, T2, T3>)null)
				return null;
			return value.m_delegates;
		}

		public static implicit operator System.Delegate(ActionNative<T1, T2, T3> value)
		{
			if (value == (ActionNative<T1, T2, T3>)null)
				return null;
			return (System.Delegate)value.m_delegates;
		}
		#endregion

		#region Override basic
		public override int GetHashCode()
		{
			return m_delegates == null ? 0 : m_delegates.GetHashCode();
		}

		public override bool Equals(object other)
		{
			if (other == null)
				return m_delegates == null;

			ActionNative<T1, T2, T3> action = other as ActionNative<T1, T2, T3>;
			if ((object)action != null)
				return m_delegates == action.m_delegates;

			System.Action<T1, T2, T3> native = other as System.Action<T1, T2, T3>;
			if ((object)native != null)
				return (System.Delegate)m_delegates == (System.Delegate)native;

			return false;
		}

		/// <summary>
		/// The same null-or-empty rule as the other arities, then delegate value equality.
		/// </summary>
		public static bool operator == (ActionNative<T1, T2, T3> a, ActionNative<T1, T2, T3> b)
		{
			if ((object)a == null || a.m_delegates == null)
				return (object)b == null || b.m_delegates == null;

			if ((object)b == null)
				return false;

			return a.m_delegates == b.m_delegates;
		}

		public static bool operator != (ActionNative<T1, T2, T3> a, ActionNative<T1, T2, T3> b)
		{
			return !(a == b);
		}

		public static bool operator == (ActionNative<T1, T2, T3> a, System.Action<T1, T2, T3> b)
		{
			if ((object)a == null)
				return b == null;

			return (System.Delegate)a.m_delegates == (System.Delegate)b;
		}

		public static bool operator != (ActionNative<T1, T2, T3> a, System.Action<T1, T2, T3> b)
		{
			return !(a == b);
		}
		#endregion

		#region Data | Ctor | Dtor

		/// <summary>
		/// Invocation list for three-argument handlers, and null when none are attached.
		/// </summary>
		System.Action<T1, T2, T3> m_delegates = null;
		public ActionNative()
		{
		}

		public ActionNative(System.Action<T1, T2, T3> action)
		{
			m_delegates = action;
		}

		/// <summary>
		/// A delegate whose runtime type does not convert to Action&lt;T1, T2, T3&gt; makes this
		/// cast throw.
		/// </summary>
		public ActionNative(System.Delegate action)
		{
			m_delegates = (System.Action<T1, T2, T3>)action;
		}

		~ActionNative()
		{
		}
		#endregion

		#region Method
		public static ActionNative<T1, T2, T3> operator + (ActionNative<T1, T2, T3> smAction, ActionNative<T1, T2, T3> action)
		{
			if (action == (ActionNative<T1, T2, T3>)null)
				return smAction;
			return smAction + action.m_delegates;
		}

		public static ActionNative<T1, T2, T3> operator - (ActionNative<T1, T2, T3> smAction, ActionNative<T1, T2, T3> action)
		{
			if (action == (ActionNative<T1, T2, T3>)null)
				return smAction;
			return smAction - action.m_delegates;
		}

		/// <summary>
		/// In-place append. A new wrapper is created only for a null or empty left side.
		/// </summary>
		public static ActionNative<T1, T2, T3> operator + (ActionNative<T1, T2, T3> smAction, System.Action<T1, T2, T3> action)
		{
			if (smAction == (ActionNative<T1, T2, T3>)null)
			{
				smAction = new ActionNative<T1, T2, T3>();
			}
			smAction.m_delegates += action;
			return smAction;
		}

		/// <summary>
		/// Null comes back for a null or empty left side, or when the last handler is removed.
		/// </summary>
		public static ActionNative<T1, T2, T3> operator - (ActionNative<T1, T2, T3> smAction, System.Action<T1, T2, T3> action)
		{
			if (smAction == (ActionNative<T1, T2, T3>)null)
			{
				return null;
			}

			smAction.m_delegates -= action;
			if (smAction.m_delegates == null)
				return null;

			return smAction;
		}

		/// <summary>
		/// Hands the three arguments to every handler in order, and throws NullReferenceException
		/// if none is attached.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public void Invoke (T1 param1, T2 param2, T3 param3)
		{
			m_delegates(param1, param2, param3);
		}

		/// <summary>
		/// Reads the list of the stored delegate, so at least one handler must be attached.
		/// </summary>
		public Delegate[] GetInvocationList()
		{
			return m_delegates.GetInvocationList();
		}

		#endregion
	}
}
