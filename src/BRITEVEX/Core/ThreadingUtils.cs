using System;
using System.Threading.Tasks;

namespace BRITEVEX.Core
{
    public static class ThreadingUtils
    {
        public delegate void DelayedActionDelegate(int delayMs, Action action);

        /// <summary>
        /// Runs the action after delayMs through the runner given to Settings; without one, on a
        /// pool thread.
        /// </summary>
        public static void RunDelayedAction(int delayMs, Action action)
        {
            var runner = Settings.DelayedActionRunner;
            if (runner != null)
            {
                runner(delayMs, action);
                return;
            }
            Task.Delay(delayMs).ContinueWith(t => action());
        }
    }
}
