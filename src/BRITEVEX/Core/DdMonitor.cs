/*
 * Deadlock-detecting wrapper around System.Threading.Monitor. Under one global lock, TryEnter
 * keeps a MonitorState for each locked object, holding its owner thread, reentrance count, waiting
 * threads and where it was locked. Before blocking, a thread registers as a waiter and a
 * breadth-first search over the held-by and waiting-on relations throws
 * SynchronizationLockException with a description when the wait would close a cycle. Exit undoes
 * the bookkeeping and returns states to a pool. The Lock overloads return a DdMonitorCookie whose
 * Dispose calls Exit, for use in using blocks. When Settings.IsMultithreadMode is false, entering
 * succeeds at once and nothing is tracked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace BRITEVEX.Core
{
    public static class DdMonitor
    {
        public static readonly bool IsEnabled = true;

        /// <summary>
        /// Bookkeeping for one locked object. Instances are pooled, so Init and DeInit bracket each
        /// use and one instance can describe different monitors over time.
        /// </summary>
        class MonitorState
        {
            public void Init(object monitorObj, StackTrace whereLocked)
            {
                MonitorObject = monitorObj;
                m_whereLockedStack = whereLocked;
            }

            /// <summary>
            /// Used when no stack trace is requested; exactly one of the two Init overloads runs
            /// per use, so only one location field is set.
            /// </summary>
            public void Init(object monitorObj, string whereLocked)
            {
                MonitorObject = monitorObj;
                m_whereLocked = whereLocked;
            }

            public void DeInit()
            {
                // Both callers free a state only after its owner is cleared and no waiters remain,
                // so these asserts hold on the normal paths.
                Assert.TestStrong(ReentranceCount == 0, "DdMonitor.MonitorState.ReentranceCount != 0 on DeInit");
                Assert.TestStrong(WaitingThreads.Count == 0, "DdMonitor.MonitorState.WaitingThreads.Count != 0 on DeInit");

                // Clearing the references keeps a pooled state from holding the old monitor
                // object, stack trace and thread reachable.
                MonitorObject = null;
                m_whereLockedStack = null;
                m_whereLocked = null;
                OwningThread = null;
            }

            public object MonitorObject;
            public Thread OwningThread;
            public readonly SMList<Thread> WaitingThreads = new SMList<Thread>();
            /// <summary>
            /// Counts entries by the owner beyond the first: a thread that entered three times has
            /// 2 here, and its third Exit is the one that clears ownership.
            /// </summary>
            public int ReentranceCount;

            public string WhereLocked
            {
                get
                {
                    // Prefers the captured stack trace; otherwise it returns the explanatory text
                    // from the string Init.
                    if (m_whereLockedStack == null)
                    {
                        return m_whereLocked;
                    }

                    Assert.Test(string.IsNullOrEmpty(m_whereLocked), "Stack trace and string both contains value");
                    return m_whereLockedStack.ToString();
                }
            }

            string m_whereLocked;
            StackTrace m_whereLockedStack;
        }

        /// <summary>
        /// Guards s_monitorStates, every field of every MonitorState and the state pool. The real
        /// Monitor wait happens outside it.
        /// </summary>
        static readonly object s_globalLock = new object();
        /// <summary>
        /// Keyed by the monitor object. An entry exists while some thread owns the monitor or is
        /// waiting on it through TryEnter.
        /// </summary>
        static readonly SMDictionary<object, MonitorState> s_monitorStates = new SMDictionary<object, MonitorState>();

        /// <summary>
        /// When positive, the Lock overload without a timeout waits at most this many milliseconds
        /// and throws on timeout. The default -1, or 0, keeps that wait infinite.
        /// </summary>
        public static int LockTimeoutForce = -1;

        /// <summary>
        /// Makes one non-blocking attempt (timeout 0) and runs act only if the lock was taken. The
        /// finally block releases it even when act throws, and the method returns false without
        /// running act if another thread holds the monitor.
        /// </summary>
        public static bool TryLockAndExecute(object monitor, Action act, bool withStackTrace = false)
        {
            var lockResult = false;

            try
            {
                lockResult = TryEnter(monitor, withStackTrace);

                if (lockResult)
                {
                    act();
                }

                return lockResult;
            }
            finally
            {
                if (lockResult)
                {
                    Exit(monitor);
                }
            }
        }

        public static DdMonitorCookie Lock(object monitor, bool withStackTrace = false)
        {
            if (monitor == null)
            {
                throw new ArgumentNullException("monitor");
            }

            // The cookie is built before entering but handed out only after the lock is held, so a
            // failed or timed-out entry never leads to a stray Exit.
            var cookie = new DdMonitorCookie(monitor);

            if (LockTimeoutForce > 0)
            {
                if (!TryEnter(monitor, LockTimeoutForce, withStackTrace))
                {
                    throw new SynchronizationLockException("Lock timeout exception (LockTimeoutForce is set to " + LockTimeoutForce + " ms)");
                }
            }
            else
                Enter(monitor, withStackTrace);

            return cookie;
        }

        public static DdMonitorCookie Lock(object monitor, int millisecondsTimeout, bool withStackTrace = false)
        {
            if (monitor == null)
            {
                throw new ArgumentNullException("monitor");
            }

            var cookie = new DdMonitorCookie(monitor);

            if (!TryEnter(monitor, millisecondsTimeout, withStackTrace))
            {
                throw new SynchronizationLockException("Lock timeout exception (" + millisecondsTimeout + " ms)");
            }

            return cookie;
        }

        /// <summary>
        /// Retries the timed TryEnter until it succeeds. After the first timeout it logs an error
        /// and calls timeoutHandler exactly once, then keeps waiting in further millisecondsTimeout
        /// slices; with 0 the loop polls without blocking. A deadlock exception from TryEnter still
        /// ends the loop.
        /// </summary>
        public static DdMonitorCookie Lock<T>(T monitor, int millisecondsTimeout, Action<T> timeoutHandler, bool withStackTrace = false)
        {
            if (monitor == null)
            {
                throw new ArgumentNullException("monitor");
            }

            var cookie = new DdMonitorCookie(monitor);

            var extremeLockHndled = false;

            while (!TryEnter(monitor, millisecondsTimeout, withStackTrace))
            {
                if (!extremeLockHndled)
                {
                    Logger.LogError("Object " + StringUtils.ObjectToString(monitor) + " can't be locked extremely long time!");
                    timeoutHandler(monitor);
                    extremeLockHndled = true;
                }
            }

            return cookie;
        }

        public static void Enter(object monitor, bool withStackTrace = false)
        {
            // The wait is unbounded, so this exception only covers TryEnter reporting false.
            if (!TryEnter(monitor, Timeout.Infinite, withStackTrace))
            {
                throw new SynchronizationLockException("DdMonitor: object is not locked.");
            }
        }

        public static bool TryEnter(object monitor, bool withStackTrace = false)
        {
            return TryEnter(monitor, 0, withStackTrace);
        }

        public static bool TryEnter(object monitor, TimeSpan timeout, bool withStackTrace = false)
        {
            // Truncates to whole milliseconds, so 1.9 ms becomes 1, and
            // TimeSpan.FromMilliseconds(-1) maps to Timeout.Infinite. Anything below -1 or above
            // int.MaxValue is rejected.
            var msTimeout = (long)timeout.TotalMilliseconds;
            if (msTimeout < -1 || msTimeout > int.MaxValue)
            {
                throw new ArgumentOutOfRangeException("timeout");
            }

            return TryEnter(monitor, (int)msTimeout, withStackTrace);
        }

        /// <summary>
        /// First, under the global lock, it finds or creates the state and, unless the caller
        /// already owns it, registers the caller as a waiter and checks for deadlock. Then it waits
        /// on the real monitor outside the global lock so other threads can still update
        /// bookkeeping. Last, under the global lock again, it drops the waiter entry and records
        /// ownership or reentrance, or recycles the state after a failed attempt nobody else is
        /// using.
        /// </summary>
        public static bool TryEnter(object monitor, int millisecondsTimeout, bool withStackTrace = false)
        {
            if (monitor == null)
            {
                throw new ArgumentNullException("monitor");
            }
            if (millisecondsTimeout < 0 && millisecondsTimeout != Timeout.Infinite)
            {
                throw new ArgumentOutOfRangeException("millisecondsTimeout");
            }

            // Nothing is tracked here, and Exit returns just as early, so the pair stays balanced
            // in single-thread mode.
            if (!Settings.IsMultithreadMode)
            {
                return true;
            }

            var result = false;

            MonitorState monitorState = null;

            try
            {
                lock (s_globalLock)
                {
                    if (!s_monitorStates.TryGetValue(monitor, out monitorState))
                    {
                        // No such monitor state, so we create it and prepare to lock
                        monitorState = GetMonitorState();

                        if (withStackTrace)
                        {
                            // Skips the two innermost frames (this method and its direct caller)
                            // and captures file and line information where available.
                            monitorState.Init(monitor, new StackTrace(2, true));
                        }
                        else
                        {
                            monitorState.Init(monitor, "StackTrace disabled. To enable set withStackTrace flag or define FORCE_DEADLOCK_STACKTRACE.");
                        }

                        s_monitorStates[monitor] = monitorState;
                    }

                    // An owner re-entering is neither added as a waiter nor checked, because
                    // Monitor is reentrant and the owner cannot block on itself.
                    if (monitorState.OwningThread != Thread.CurrentThread)
                    {
                        monitorState.WaitingThreads.Add(Thread.CurrentThread);
                        // A freshly created state has no owner, so the check returns at once. If
                        // it throws, the finally block still removes this thread from the waiters
                        // and may recycle the state.
                        ThrowIfDeadlockDetected(monitorState);
                    }
                }

                // Runs outside s_globalLock so a long wait here does not stall bookkeeping for
                // other monitors.
                result = System.Threading.Monitor.TryEnter(monitor, millisecondsTimeout);
            }
            finally
            {
                lock (s_globalLock)
                {
                    // monitorState stays null only when an exception came before the state was
                    // found or created, and then there is nothing to undo.
                    if (monitorState != null)
                    {
                        monitorState.WaitingThreads.Remove(Thread.CurrentThread);

                        if (result)
                        {
                            // The first successful entry sets the owner and a repeat entry by the
                            // owner counts as reentrance. For example, two entries by thread A
                            // give owner A with ReentranceCount 1.
                            if (monitorState.OwningThread != Thread.CurrentThread)
                            {
                                monitorState.OwningThread = Thread.CurrentThread;
                            }
                            else
                            {
                                ++monitorState.ReentranceCount;
                            }
                        }
                        else if (monitorState.OwningThread == null && monitorState.WaitingThreads.Count == 0)
                        {
                            // A failed try after the owner left while this thread waited: nobody
                            // else holds the state, so it goes back to the pool as Exit would.
                            s_monitorStates.Remove(monitor);
                            DdMonitor.FreeMonitorState(monitorState);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Ownership is checked before Monitor.Exit, so an Exit by a thread that does not own the
        /// monitor throws without touching the real monitor.
        /// </summary>
        public static void Exit(object monitor)
        {
            if (monitor == null)
            {
                throw new ArgumentNullException("monitor");
            }

            if (!Settings.IsMultithreadMode)
            {
                return;
            }

            lock (s_globalLock)
            {
                MonitorState lockState;

                if (!s_monitorStates.TryGetValue(monitor, out lockState))
                {
                    throw new SynchronizationLockException("DdMonitor: Can't get monitor state.");
                }
                if (lockState.OwningThread != Thread.CurrentThread)
                {
                    throw new SynchronizationLockException("DdMonitor: Object has not been locked by this thread.");
                }
                if (lockState.ReentranceCount > 0)
                {
                    --lockState.ReentranceCount;
                }
                else
                {
                    lockState.OwningThread = null;

                    // The state is kept while threads still wait, so their TryEnter finally blocks
                    // find it; the last waiter to fail frees it there instead.
                    if (lockState.WaitingThreads.Count == 0)
                    {
                        s_monitorStates.Remove(monitor);
                        DdMonitor.FreeMonitorState(lockState);
                    }
                }
            }

            // Called after leaving the global lock; the bookkeeping already shows the monitor as
            // released before the real monitor is freed.
            System.Threading.Monitor.Exit(monitor);
        }

        /// <summary>
        /// Returns a snapshot that may be stale as soon as the global lock is released, and null
        /// for untracked monitors or in single-thread mode.
        /// </summary>
        public static Thread GetOwningThread(object monitor)
        {
            if (Settings.IsMultithreadMode)
            {
                lock (s_globalLock)
                {
                    if (s_monitorStates.ContainsKey(monitor))
                    {
                        return s_monitorStates[monitor].OwningThread;
                    }
                }
            }

            return null;
        }

        public static SMList<Thread> GetWaitingThreads(object monitor)
        {
            if (Settings.IsMultithreadMode)
            {
                lock (s_globalLock)
                {
                    if (s_monitorStates.ContainsKey(monitor))
                    {
                        // A copy is returned so the caller can enumerate it outside the global
                        // lock while the live list keeps changing.
                        return new SMList<Thread>(s_monitorStates[monitor].WaitingThreads);
                    }
                }
            }

            return new SMList<Thread>();
        }

        public static bool IsLockedByCurrentThread(object monitor)
        {
            // Reports true for any object in single-thread mode, matching TryEnter's unconditional
            // success there.
            if (!Settings.IsMultithreadMode)
            {
                return true;
            }

            var owningThread = DdMonitor.GetOwningThread(monitor);

            if (owningThread == null)
            {
                return false;
            }

            if (owningThread.ManagedThreadId == Thread.CurrentThread.ManagedThreadId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Node of an immutable chain that runs from the newest thread back to the current thread.
        /// Branches of the search share tails, and ContainsThread walks the whole chain.
        /// </summary>
        class CycleComponentNode
        {
            public readonly Thread Thread;
            public readonly MonitorState MonitorState;
            public readonly CycleComponentNode Next;

            public CycleComponentNode(Thread thread, MonitorState ms, CycleComponentNode next)
            {
                Thread = thread;
                MonitorState = ms;
                Next = next;
            }

            public bool ContainsThread(Thread t)
            {
                for (var item = this; item != null; item = item.Next)
                {
                    if (item.Thread == t)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Runs with s_globalLock held, after the caller has joined targetMs's waiters. From each
        /// thread it follows every lock that thread holds to the threads waiting on that lock, and
        /// throws if a reached thread already appears in its own chain. Example: A holds X and
        /// waits for Y owned by B, while B waits for X. From A, X's waiter B is queued; from B, Y's
        /// waiter A is already in the chain, so the search throws. Any cycle reachable from the
        /// current thread stops the search, not only one through it.
        /// </summary>
        private static void ThrowIfDeadlockDetected(MonitorState targetMs)
        {
            // A lock with no owner cannot be part of a wait cycle, so the search is skipped.
            if (targetMs.OwningThread == null)
            {
                return;
            }

            SMDictionary<Thread, SMList<MonitorState>> locksHeldByThreads;
            SMDictionary<MonitorState, SMList<Thread>> threadsWaitingOnLocks;
            DdMonitor.CreateThreadAndLockTables(out locksHeldByThreads, out threadsWaitingOnLocks);

            var queue = new Queue<CycleComponentNode>(locksHeldByThreads.Count);

            queue.Enqueue(new CycleComponentNode(Thread.CurrentThread, targetMs, null));
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                var waitingThread = item.Thread;

                SMList<MonitorState> locks;
                if (!locksHeldByThreads.TryGetValue(waitingThread, out locks))
                {
                    continue;
                }

                foreach (var ms in locks)
                {
                    SMList<Thread> waitThreads;
                    if (!threadsWaitingOnLocks.TryGetValue(ms, out waitThreads))
                    {
                        continue;
                    }

                    foreach (var newWaitingThread in waitThreads)
                    {
                        if (item.ContainsThread(newWaitingThread))
                        {
                            // The chain that hit the repeat becomes the message, listing each
                            // thread, the lock it waits on and the locks it holds.
                            throw new SynchronizationLockException(CreateDeadlockDescription(item, locksHeldByThreads));
                        }
                        else
                        {
                            queue.Enqueue(new CycleComponentNode(newWaitingThread, ms, item));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the chain from the thread where the cycle closed back to the current thread. Every
        /// thread in the chain was expanded by the search, so each has an entry in
        /// locksHeldByThreads for the indexer below.
        /// </summary>
        private static string CreateDeadlockDescription(CycleComponentNode currentChain, SMDictionary<Thread, SMList<MonitorState>> locksHeldByThreads)
        {
            StringBuilder deadlockDescription = new StringBuilder();
            for (var item = currentChain; item != null; item = item.Next)
            {
                deadlockDescription.AppendFormat(Environment.NewLine + "Thread {0} try to lock {1}, that already locked by another thread at:" + StringUtils.WrapStackTrace("{2}") + "Thread {3} holding object ",
                    item.Thread.ManagedThreadId, StringUtils.ObjectToString(item.MonitorState.MonitorObject), item.MonitorState.WhereLocked, item.Thread.ManagedThreadId);
                var needsSeparator = false;
                foreach (var ms in locksHeldByThreads[item.Thread])
                {
                    if (needsSeparator)
                    {
                        deadlockDescription.Append(", ");
                    }
                    deadlockDescription.AppendFormat
                        (
                            "{0}, locked at:" + StringUtils.WrapStackTrace("{1}"),
                            StringUtils.ObjectToString(ms.MonitorObject),
                            ms.WhereLocked
                        );
                    needsSeparator = true;
                }
                deadlockDescription.AppendLine();
            }
            
            return deadlockDescription.ToString();
        }

        /// <summary>
        /// Builds two snapshots from s_monitorStates while the global lock is held: each owner
        /// thread with the states it holds, and each state that has waiters with those waiting
        /// threads.
        /// </summary>
        private static void CreateThreadAndLockTables(out SMDictionary<Thread, SMList<MonitorState>> locksHeldByThreads,
                                    out SMDictionary<MonitorState, SMList<Thread>> threadsWaitingOnLocks)
        {
            locksHeldByThreads = new SMDictionary<Thread, SMList<MonitorState>>(s_monitorStates.Values.Count);
            foreach (var ms in s_monitorStates.Values)
            {
                if (ms.OwningThread == null)
                {
                    continue;
                }

                SMList<MonitorState> monitorStates;
                if (!locksHeldByThreads.TryGetValue(ms.OwningThread, out monitorStates))
                {
                    monitorStates = new SMList<MonitorState>(1);
                    locksHeldByThreads.Add(ms.OwningThread, monitorStates);
                }

                monitorStates.Add(ms);
            }

            threadsWaitingOnLocks = new SMDictionary<MonitorState, SMList<Thread>>(s_monitorStates.Values.Count);
            foreach (var ms in s_monitorStates.Values)
            {
                if (ms.WaitingThreads.Count <= 0)
                {
                    continue;
                }

                SMList<Thread> threads;
                if (!threadsWaitingOnLocks.TryGetValue(ms, out threads))
                {
                    threads = new SMList<Thread>(ms.WaitingThreads.Count);
                    threadsWaitingOnLocks.Add(ms, threads);
                }

                foreach (var t in ms.WaitingThreads)
                {
                    SMList<MonitorState> msList;
                    // A waiter that already owns the same state is left out, so an owner never
                    // appears to wait on itself.
                    var ownsGate = locksHeldByThreads.TryGetValue(t, out msList) && msList.Contains(ms);

                    if (!ownsGate)
                    {
                        threads.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// Only touched under s_globalLock. It grows to the largest number of states in use at once
        /// and never shrinks.
        /// </summary>
        static readonly Stack<MonitorState> s_monitorStatesPool = new Stack<MonitorState>();

        private static MonitorState GetMonitorState()
        {
            return s_monitorStatesPool.Count > 0 ? s_monitorStatesPool.Pop() : new MonitorState();
        }

        private static void FreeMonitorState(MonitorState monitorState)
        {
            monitorState.DeInit();
            s_monitorStatesPool.Push(monitorState);
        }

        /// <summary>
        /// A struct, so a copy holds the same monitor. Dispose clears only the field of the copy it
        /// runs on, so dispose exactly one copy to get a single Exit.
        /// </summary>
        public struct DdMonitorCookie : IDisposable
        {
            private object m_monitor;

            #region Public construction

            public DdMonitorCookie(object obj)
            {
                m_monitor = obj;
            }

            #endregion

            #region Implementation of IDisposable

            public void Dispose()
            {
                if (m_monitor != null)
                {
                    DdMonitor.Exit(m_monitor);
                    m_monitor = null;
                }
            }

            #endregion
        }
    }
}
