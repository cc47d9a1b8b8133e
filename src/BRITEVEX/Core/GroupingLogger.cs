/*
 * Forwards log messages to EventLog, collapsing repeats of the same type, layer and message within
 * a time window into one summary line. Log keeps one entry per distinct message in a locked list,
 * counting suppressed repeats and pruning idle entries. Suppressed repeats are reported only when
 * the same message arrives again after the window; nothing flushes them on a timer.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace BRITEVEX.Core
{
    public class GroupingLogger
    {
        public ActionNative<LogType, string, object> EventLog;

        public GroupingLogger(float maxSeconds, int initialCapacity, Action<LogType, string, object> onLog = null)
        {
            m_maxSeconds = maxSeconds;
            m_messagesInfo = new SMList<MessageInfo>(initialCapacity);
            EventLog = new ActionNative<LogType, string, object>(onLog);
        }

        [DebuggerStepThrough]
        public void Log(string layer, object message, LogType logType)
        {
            var time = DateTime.UtcNow;
            lock (m_messagesInfo)
            {
                MessageInfo messageInfo = null;
                for (var i = 0; i < m_messagesInfo.Count; i++)
                {
                    var smMessageInfo = m_messagesInfo[i];
                    // The first matching entry is kept. Every other entry older than the window
                    // with no pending repeats is removed, and i-- keeps the index on the element
                    // that slid into the removed slot.
                    if (messageInfo == null
                            && smMessageInfo.LogType == logType && smMessageInfo.Layer == layer && Equals(smMessageInfo.Message, message))
                    {
                        messageInfo = smMessageInfo;
                    }
                    else if (time.Subtract(smMessageInfo.FirstTime).TotalSeconds > m_maxSeconds && smMessageInfo.Count == 0)
                    {
                        m_messagesInfo.RemoveAt(i);
                        i--;
                    }
                }

                if (messageInfo != null)
                {
                    // Example with a 5-second window: a message at 0s is sent and stored with
                    // Count 0. Repeats at 1s and 2s raise Count to 2 and return. A repeat at 6s
                    // raises Count to 3 and is sent as "[3 in 6.000s]: message", and the window
                    // restarts at 6s.
                    messageInfo.Count += 1;
                    var elapsed = time.Subtract(messageInfo.FirstTime);
                    if (elapsed.TotalSeconds < m_maxSeconds) { return; }
                    // A single repeat after the window is sent without the count prefix.
                    if (messageInfo.Count > 1) { message = String.Format("[{0} in {1:F3}s]: {2}", messageInfo.Count, elapsed.TotalSeconds, message); }

                    messageInfo.Count = 0;
                    messageInfo.FirstTime = time;
                }
                else
                {
                    messageInfo = new MessageInfo
                                  {
                                      LogType = logType,
                                      Layer = layer,
                                      Message = message,
                                      FirstTime = time
                                  };
                    m_messagesInfo.Add(messageInfo);
                }
            }
            EventLog.SafeInvoke(logType, layer, message);
        }

        private readonly float m_maxSeconds;
        private readonly SMList<MessageInfo> m_messagesInfo;

        private class MessageInfo
        {
            public LogType LogType;
            public string Layer;
            public object Message;
            public uint Count;
            public DateTime FirstTime;
        }
    }
}
