/*
 * File logger that appends timestamped entries to a UTF-8 text file and can split into new files
 * by size. Log captures an optional stack trace and the message text, then posts the write to an
 * AsyncActionSynchronizationContext when UseSyncContext is set, or writes directly. Writing,
 * flushing, opening and closing all go through DdMonitor on m_writerLock, so callers, posted
 * writes, the flush thread and the split logic never use the StreamWriter at once. FlushImmediate
 * flushes after each entry and FlushOnThread flushes every FlushInterval ms on a background
 * thread. Dispose shuts these down and writes an end marker.
 */
#define LOGGER_DEBUG_ENABLE

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace BRITEVEX.Core
{
    public class LoggerFile : IDisposable, BRITEVEX.Core.ILogger
    {
        /// <summary>
        /// Flags that combine freely; the constructor's default is UseSyncContext | FlushImmediate.
        /// </summary>
        [Flags]
        public enum Mode : int
        {
            UseSyncContext = (1 << 0),
            FlushOnThread = (1 << 1),
            FlushImmediate = (1 << 2)
        }

        AsyncActionSynchronizationContext m_syncContext;
        Thread m_flushThread = null;
        bool m_disposing = false;

        object m_writerLock = new object();
        StreamWriter m_writer = null;

        /// <summary>
        /// A stack trace is attached only when EnableStackTrace contains all bits of the entry's
        /// LogType.
        /// </summary>
        public LogType EnableStackTrace = LogType.None;

        public Mode WriteMode
        { get; private set; }

        /// <summary>
        /// A split needs ?DATE? in the path, else it would reopen the same file.
        /// </summary>
        public int MaxFileSize
        {
            get { return m_maxFileSize; }
            set
            {
                // Zero or a negative value turns splitting off and is always accepted.
                if (value > 0 && !m_path.Contains("?DATE?"))
                {
                    throw new InvalidOperationException("For using MaxFileSize you must use macros ?DATE? in filename");
                }
                m_maxFileSize = value;
            }
        }
        int m_maxFileSize;

        /// <summary>
        /// Read on every pass of the flush loop, so a change applies from the next sleep; the
        /// constructor sets 1000.
        /// </summary>
        public int FlushInterval
        { get; set; }

        string m_path;

        public LoggerFile(string path, Mode writeMode = Mode.UseSyncContext | Mode.FlushImmediate)
        {
            WriteMode = writeMode;
            FlushInterval = 1000;

            m_path = path;
            // The writer is opened before the flush thread and sync context exist, so their first
            // use finds it ready.
            OpenWriter();

            if (ModeHasFlag(Mode.FlushOnThread))
            {
                m_flushThread = new Thread(FlushThread);
                m_flushThread.IsBackground = true;
                m_flushThread.Start();
            }

            if (ModeHasFlag(Mode.UseSyncContext))
            {
                m_syncContext = new AsyncActionSynchronizationContext();
            }
        }

        /// <summary>
        /// ?DATE? becomes the UTC time with dots instead of colons, which Windows file names do not
        /// allow.
        /// </summary>
        private void OpenWriter()
        {
            using (DdMonitor.Lock(m_writerLock))
            {
                string path = m_path;

                if (m_path.Contains("?DATE?"))
                {
                    path = path.Replace("?DATE?", UtcNow);
                }

                // Append continues an existing file with the same name, and FileShare.Read lets
                // others read the file while it is written. The StreamWriter buffer is 131072
                // bytes.
                var stream = File.Open(path, FileMode.Append, FileAccess.Write, FileShare.Read);
                m_writer = new StreamWriter(stream, Encoding.UTF8, 131072);

                m_writer.WriteLine("Start log at " + UtcNow);
                m_writer.WriteLine();
                m_writer.Flush();
            }
        }

        private void CloseWriter()
        {
            // Also called from LogToFile while m_writerLock is already held; that works because
            // DdMonitor entry is reentrant.
            using (DdMonitor.Lock(m_writerLock))
            {
                m_writer.WriteLine();
                m_writer.WriteLine("End log at " + UtcNow);
                m_writer.Flush();
                m_writer.Close();
                m_writer = null;
            }
        }

        private bool ModeHasFlag(Mode flag)
        {
            return (WriteMode & flag) == flag;
        }

        /// <summary>
        /// m_disposing is checked only after a sleep and a flush, so Dispose's Join can wait up to
        /// one FlushInterval, and a final flush happens before CloseWriter.
        /// </summary>
        private void FlushThread()
        {
            while (true)
            {
                Thread.Sleep(FlushInterval);
                using (DdMonitor.Lock(m_writerLock))
                {
                    try
                    {
                        m_writer.Flush();
                    }
                    catch (Exception e)
                    {
                        Logger.LogError("Can't flush log file. Exception: " + e);
                    }
                }

                if (m_disposing)
                {
                    return;
                }
            }
        }

        public void Flush()
        {
            using (DdMonitor.Lock(m_writerLock))
            {
                try
                {
                    m_writer.Flush();
                }
                catch (Exception e)
                {
                    Logger.LogError("Can't flush log file. Exception: " + e);
                }
            }
        }

        /// <summary>
        /// The writer is closed last, after the context that posts writes and the thread that
        /// flushes have been shut down, because both use m_writer.
        /// </summary>
        public void Dispose()
        {
            // Repeated calls return here, so the end marker is written once.
            if (m_disposing)
            {
                return;
            }

            m_disposing = true;

            if (m_syncContext != null)
            {
                m_syncContext.Dispose();
                m_syncContext = null;
            }

            if (m_flushThread != null)
            {
                m_flushThread.Join();
                m_flushThread = null;
            }

            CloseWriter();
        }

        public void Log(LogType logType, string layer, object message)
        {
            object stackTrace = null;
            if (EnableStackTrace.HasFlag(logType))
            {
                // Captured on the calling thread before any posting, skipping this method's own
                // frame, so the trace shows the real caller even when the write happens later.
                stackTrace = new StackTrace(1, true);
            }

            // The text is taken now, so later changes to the object do not alter the entry, and a
            // null message is logged as "null".
            string msg = message != null ? message.ToString() : "null";

            if (ModeHasFlag(Mode.UseSyncContext))
            {
                m_syncContext.Post(o => LogToFile(logType, layer, msg, stackTrace), null);
            }
            else
            {
                LogToFile(logType, layer, msg, stackTrace);
            }
        }

        public void LogToFile(LogType logType, string layer, string message, object stackTrace)
        {
            using (DdMonitor.Lock(m_writerLock))
            {
                // UTC time with five fractional digits, then "[layer] " if one is given, then the
                // type and ": " before the message.
                m_writer.Write(DateTime.Now.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fffff"));
                m_writer.Write(" ");
                if (!string.IsNullOrEmpty(layer))
                {
                    m_writer.Write("[");
                    m_writer.Write(layer);
                    m_writer.Write("] ");
                }
                m_writer.Write(logType + ": ");
                m_writer.WriteLine(message);
                if (stackTrace != null)
                {
                    m_writer.WriteLine("StackTrace:");
                    m_writer.WriteLine(stackTrace.ToString());
                }
                m_writer.WriteLine();

                // Without FlushImmediate, entries stay in the 128 KB buffer until Flush, the flush
                // thread or CloseWriter writes them out.
                if (ModeHasFlag(Mode.FlushImmediate))
                {
                    m_writer.Flush();
                }

                // BaseStream.Position excludes data still in the StreamWriter buffer, so the size
                // check counts only flushed bytes. Once the position passes MaxFileSize, the split
                // marker is written, the file is closed with its end marker, and a new file named
                // from the current UtcNow is opened. Two splits in the same millisecond produce
                // the same name and reopen that file in append mode.
                if (MaxFileSize > 0)
                {
                    if (m_writer.BaseStream.Position > MaxFileSize)
                    {
                        m_writer.WriteLine("--- split file ---");
                        CloseWriter();
                        OpenWriter();
                        m_writer.WriteLine("--- split file ---");
                    }
                }
            }
        }

        public static string UtcNow
        {
            get
            {
                // Format is yyyy-MM-dd HH.mm.ss fff, with millisecond precision and dots in place
                // of colons.
                return DateTime.UtcNow.ToString("yyyy-MM-dd HH.mm.ss fff");
            }
        }
    }
}
