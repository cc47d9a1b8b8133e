using System;
using System.Collections.Generic;
using System.Threading;

namespace BRITEVEX.Core
{
    /// <summary>
    /// Runs posted callbacks one after another, in order, on a background thread of its own.
    /// Dispose runs what is still queued, then stops the thread.
    /// </summary>
    public sealed class AsyncActionSynchronizationContext : SynchronizationContext, IDisposable
    {
        readonly Queue<KeyValuePair<SendOrPostCallback, object>> m_queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        readonly Thread m_thread;
        bool m_disposed;

        public AsyncActionSynchronizationContext()
        {
            m_thread = new Thread(Run) { Name = "AsyncActionSynchronizationContext", IsBackground = true };
            m_thread.Start();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (m_queue)
            {
                if (m_disposed) { throw new ObjectDisposedException(GetType().Name); }
                m_queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                Monitor.Pulse(m_queue);
            }
        }

        public void Dispose()
        {
            lock (m_queue)
            {
                if (m_disposed) { return; }
                m_disposed = true;
                Monitor.Pulse(m_queue);
            }
            m_thread.Join();
        }

        void Run()
        {
            while (true)
            {
                KeyValuePair<SendOrPostCallback, object> item;
                lock (m_queue)
                {
                    while (m_queue.Count == 0)
                    {
                        if (m_disposed) { return; }
                        Monitor.Wait(m_queue);
                    }
                    item = m_queue.Dequeue();
                }
                try
                {
                    item.Key(item.Value);
                }
                catch (Exception e)
                {
                    Logger.LogError("AsyncActionSynchronizationContext: " + e);
                }
            }
        }
    }
}
