/*
 * Acts as a watchdog for one thread. The thread that calls Init must call Response at least every
 * MaxResponseInterval milliseconds, and a background checker thread wakes about once a second to
 * see whether that deadline has passed. On a timeout it calls EventResponseTimeout if set,
 * otherwise throws or logs a warning depending on RaiseException, then restarts the deadline.
 * Pause holds the checker by resetting a ManualResetEvent. Every public method returns at once
 * unless Settings.IsMultithreadMode is true.
 */
namespace BRITEVEX.Core
{
    using System;
    using System.Threading;

    public class ThreadResponseController
    {
        public ActionNative<Thread, string> EventResponseTimeout;

        private const int SleepInterval = 1000;

        private const int AdditionalTimeForWaitingThread = 500;

        /// <summary>
        /// In milliseconds, so the default deadline is 30 seconds.
        /// </summary>
        public const int DefaultResponseInterval = 30000;

        private ManualResetEvent m_workEvent;

        private Thread m_controlledThread;

        private Thread m_checkerThread;

        private DateTime m_nextTimeToResponse;

        /// <summary>
        /// Guards m_nextTimeToResponse and m_lastState, which the watched thread writes and the
        /// checker thread reads.
        /// </summary>
        private readonly object m_timeSync = new object();

        private string m_lastState = string.Empty;

        public ThreadResponseController(int maxResponseInterval = DefaultResponseInterval)
        {
            MaxResponseInterval = maxResponseInterval;
            RaiseException = true;
        }

        /// <summary>
        /// Must run on the thread to be watched, since it captures Thread.CurrentThread. The event
        /// starts signalled so the checker runs at once, and Response is called before the checker
        /// starts so a deadline is set when it first looks. A second Init without DeInit fails the
        /// TestStrong check.
        /// </summary>
        public void Init()
        {
            if (!Settings.IsMultithreadMode)
            {
                return;
            }
            // Проверка на то, что не был повторно запущен ResponseController
            Assert.TestStrong(!IsInited, "ThreadReponseController already running.");
            IsInited = true;
            
            m_workEvent = new ManualResetEvent(true);
            m_controlledThread = Thread.CurrentThread;

            Response("ThreadResponseController.Init");

            m_checkerThread = new Thread(CheckThreadsResponse) { Name = "ThreadResponseController.CheckerThread '" + m_controlledThread.Name + "'", IsBackground = true };
            m_checkerThread.Start();
        }

        public void DeInit()
        {
            if (!Settings.IsMultithreadMode)
            {
                return;
            }
            // Проверка на то, что не был повторно остановлен ResponseController
            Assert.TestStrong(IsInited, "ThreadReponseController doesn't running.");
            IsInited = false;

            // Setting the event wakes a paused checker so it can see IsInited is false and return.
            // The join waits one sleep interval plus 500 ms, 1500 ms in all, and throws if the
            // checker is still running.
            m_workEvent.Set();
            if (!m_checkerThread.Join(AdditionalTimeForWaitingThread + SleepInterval))
            {
                throw new Exception("ThreadReponseController.DeInit, but checker thread doesn't finish in " + (AdditionalTimeForWaitingThread + SleepInterval) + " ms.");
            }

            m_checkerThread = null;
            m_workEvent.Close();
            m_workEvent = null;
            m_controlledThread = null;
        }

        /// <summary>
        /// Pausing only stops the checks; the deadline keeps running. A pause longer than
        /// MaxResponseInterval leaves the deadline passed when the checker resumes, unless Response
        /// is called first.
        /// </summary>
        public void Pause(bool pause)
        {
            if (!Settings.IsMultithreadMode)
            {
                return;
            }
            // Проверка на то, что был всего ResponseController
            Assert.TestStrong(IsInited, "ThreadReponseController doesn't running.");

            if (pause)
            {
                m_workEvent.Reset();
            }
            else
            {
                m_workEvent.Set();
            }
        }

        /// <summary>
        /// Pushes the deadline to now plus MaxResponseInterval and records state for the timeout
        /// message.
        /// </summary>
        public void Response(string state = "")
        {
            if (!Settings.IsMultithreadMode)
            {
                return;
            }
            using (DdMonitor.Lock(m_timeSync, false))
            {
                m_nextTimeToResponse = DateTime.UtcNow.AddMilliseconds(MaxResponseInterval);
                m_lastState = state;
            }
        }

        /// <summary>
        /// Updates the state label without moving the deadline.
        /// </summary>
        public void SetState(string state = "")
        {
            if (!Settings.IsMultithreadMode)
            {
                return;
            }
            using (DdMonitor.Lock(m_timeSync, false))
            {
                m_lastState = state;
            }
        }

        private void CheckThreadsResponse()
        {
            while (true)
            {
				// Blocks here while paused.
				m_workEvent.WaitOne();
                
                if (!IsInited)
                {
					return;
				}

                bool isTimeout;
                string lastState;
                // Copies the shared values under the lock, then reports outside it.
                using (DdMonitor.Lock(m_timeSync, false))
                {
                    isTimeout = m_nextTimeToResponse < DateTime.UtcNow;
                    lastState = m_lastState;
                }

                if (isTimeout)
                {
                    string message = string.Format("Response time for thread name[{0}], manage id[{1}], state[{2}], user last state[{4}] > {3} milliseconds!", m_controlledThread.Name, m_controlledThread.ManagedThreadId, m_controlledThread.ThreadState, MaxResponseInterval, lastState);

                    if (EventResponseTimeout != null)
                    {
                        EventResponseTimeout.Invoke(m_controlledThread, message);
                    }
                    else
                    {
                        if (RaiseException)
                        {
                            throw new Exception(message);    
                        }
                        else
                        {
                            Logger.LogWarning(message);
                        }
                    }
                    
                    // Restarts the deadline so a stall is reported about once per
                    // MaxResponseInterval rather than on every one-second check.
                    Response("ThreadReponseController.OnTimeoutResponse");
                }
                
                Thread.Sleep(SleepInterval);
            }
        }

        public int MaxResponseInterval { get; set; }

        public bool RaiseException { get; set; }

        public bool IsInited { get; private set; }
    }
}
