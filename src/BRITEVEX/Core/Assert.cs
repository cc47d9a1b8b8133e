/*
 * Debug-time checks that report a failed condition through the Debug logger: Test methods log an
 * assert, TestStrong methods log an AssertException, and Throw logs unconditionally. Every method
 * except Throw carries Conditional("ENABLE_ASSERT"), so where that symbol is not defined for the
 * calling code the whole call, including evaluation of its arguments, is dropped.
 */
using System;
using System.Diagnostics;

namespace BRITEVEX.Core
{
	using Object = UnityEngine.Object;

	public class Assert
	{
		[Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
		public static void Test(Action test)
		{
			// Runs the delegate itself; any checks inside it do their own reporting.
			test();
		}

		[Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
		public static void Test(bool comparison, Object context)
		{
			if(!comparison)
			{
				Debug.LogAssert("ASSERTED!", context);
			}
		}

        [Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
        public static void Test(bool comparison, string message = "ASSERTED!", Object context = null)
        {
            if(!comparison)
            {
                Debug.LogAssert(message, context);
            }
        }

        /// <summary>
        /// The message delegate is invoked only when the comparison fails, so building the text
        /// costs nothing on success.
        /// </summary>
        [Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
		public static void Test(bool comparison, Func<string> message, Object context = null)
		{
			if(!comparison)
			{
				Debug.LogAssert(message(), context);
			}
		}

		[Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
		public static void TestStrong(bool comparison, Object context)
        {
            if(!comparison)
            {
                Debug.LogException(new AssertException("ASSERTED!"), context);
            }
        }

        [Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
        public static void TestStrong(bool comparison, string message = "ASSERTED!", Object context = null)
        {
            if (!comparison)
            {
                Debug.LogException(new AssertException(message), context);
            }
        }

        [Conditional("ENABLE_ASSERT"), DebuggerStepThrough]
        public static void TestStrong(bool comparison, Func<string> message, Object context = null)
        {
            if(!comparison)
            {
                Debug.LogException(new AssertException(message()), context);
            }
        }

        /// <summary>
        /// Not conditional, so it logs in every build.
        /// </summary>
        [DebuggerStepThrough]
		public static void Throw(string message, Object context = null)
		{
			Debug.LogAssert(message, context);
		}
	}
}
