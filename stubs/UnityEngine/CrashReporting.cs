// Stand-in for Unity's cloud crash-reporting plugin (UnityEngine.CrashLog): a plain host replacement that
// records the arguments of Init and reports nothing.
namespace UnityEngine.CrashLog
{
    public static class CrashReporting
    {
        // Host-facing: the arguments of the last Init, null before it.
        public static string[] initArguments { get; private set; }

        public static void Init(string cloudProjectId, string appVersion, string userId)
        {
            initArguments = new[] { cloudProjectId, appVersion, userId };
        }

        internal static void Reset() { initArguments = null; }
    }
}
