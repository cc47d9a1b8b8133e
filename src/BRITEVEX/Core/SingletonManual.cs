/*
 * Holds one manually assigned instance of T in a static field; each closed generic type has its
 * own field. Assigning a non-null value asserts that nothing is set yet, while assigning null or
 * calling FreeInstance clears it. Instance asserts that a value exists, and TryInstance returns
 * the field as it is, null included. The define keeps the Log calls compiled in.
 */
#define DEBUG_SINGLETON

using System.Diagnostics;

namespace BRITEVEX.Core
{
    public class SingletonManual<T> where T : class
    {
        static T s_instance = null;

        public static void FreeInstance()
        {
            Assert.Test(s_instance != null, () => typeof (T) + ": Instance must be valid");
            Log("Singleton destroyed!");
            s_instance = null;
        }

        public static T Instance
        {
            get
            {
                // Use TryInstance where a missing instance is a normal case, since this getter
                // asserts.
                Assert.TestStrong(s_instance != null, () => typeof(T) + ": Instance must be valid");
                return s_instance;
            }
            set
            {
                // Assigning null is routed to FreeInstance, so "Instance = null" clears the
                // singleton and logs its destruction.
                if (value == null)
                {
                    FreeInstance();
                    return;
                }
                // Replacing an existing instance requires clearing it first.
                Assert.Test(s_instance == null, () => typeof(T) + ": Instance must be null");
                s_instance = value;
                Log("Singleton created!");
            }
        }

        public static T TryInstance
        {
            get
            {
                return s_instance;
            }
        }

        [Conditional("DEBUG_SINGLETON")]
        [DebuggerStepThrough]
        static void Log(string msg)
        {
            Logger.Log("Singleton." + typeof (T), msg);
        }
    }
}
