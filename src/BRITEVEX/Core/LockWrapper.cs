/*
 * Takes a plain Monitor lock with an unlimited wait and returns an IDisposable whose Dispose
 * releases it, for use in a using block. Failures carry the caller's errorDesc plus a stage
 * suffix: (1) when entering throws, (2) when entering reports failure, (3) when exiting fails. A
 * ThreadAbortException is logged and rethrown, and any other exception is wrapped with that text.
 */
using System;
using System.Threading;

namespace BRITEVEX.Core
{
    public static class LockWrapper
    {
        /// <summary>
        /// Returned boxed as IDisposable, so a using block disposes that one boxed copy. Clearing
        /// m_monitor makes a second Dispose on it do nothing.
        /// </summary>
        struct Cookie : IDisposable
        {
            private System.Object m_monitor;
            private string m_errorDesc;

            #region Public construction

            public Cookie(System.Object obj, string errorDesc)
            {
                m_monitor = obj;
                m_errorDesc = errorDesc;
            }

            #endregion

            #region Implementation of IDisposable

            public void Dispose()
            {
                if (m_monitor == null)
                {
                    return;
                }

                try
                {
                    Monitor.Exit(m_monitor);
                }
                catch (ThreadAbortException e)
                {
                    Logger.LogError(m_errorDesc + " (3).");
                    throw e;
                }
                catch (Exception e)
                {
                    throw new Exception(m_errorDesc + " (3).", e);
                }

                // The fields are cleared only after Monitor.Exit succeeds, so a failed exit leaves
                // them set.
                m_monitor = null;
                m_errorDesc = null;
            }

            #endregion
        }

        public static IDisposable Lock(System.Object obj, string errorDesc)
        {
            bool entered;

            try
            {
                entered = Monitor.TryEnter(obj, Timeout.Infinite);
            }
            catch (ThreadAbortException e)
            {
                Logger.LogError(errorDesc + " (1).");
                throw e;
            }
            catch (Exception e)
            {
                throw new Exception(errorDesc + " (1).", e);
            }

            if (!entered)
            {
                throw new SynchronizationLockException(errorDesc + " (2).");
            }

            return new Cookie(obj, errorDesc);
        }
    }
}
