using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using BRITEVEX.Core;
using BRITEVEX.Core.Unity;

using UnityEngine;

using LogType = UnityEngine.LogType;

namespace BRITEVEX.Analytics.Client
{
	public class CrashReporter : SingletonGameObject<CrashReporter>
	{
		[SerializeField]
		private bool m_collectFullLog;

		private const int m_maximumLengthLog = 64000;

		public ActionNative EventFinaly;
		private StringBuilder m_crashLog = new StringBuilder();

		protected bool m_needQuit;
		private SafeMutex m_mutexWriteCrash;

		private object m_locker = new object();
		private SMList<Action> m_runOnMaintThread = new SMList<Action>();

		private const string DeviceInfo = "DeviceInfo:";
		private const string CrashPrefix = "crash_report_";
		private const string CrashExtention = ".txt";
		private const string BuildVersion = "BuildVersion: ";
		private const string UtcTime = "UTC Time: ";
		private const string Separator = "------------------------------------------------------------------------------";
		private const int LockTimeout = 100000;
		private const int MaxSameFileNameCrashLogCount = 1000;

		public bool CollectFullLog
		{
			get { return m_collectFullLog; }
			set { m_collectFullLog = value; }
		}

		public StringBuilder CrashLog
		{
			get { return m_crashLog; }
		}

		protected string CrashFolder { get; private set; }

		protected override void Init()
		{
			base.Init();
			CrashFolder = Application.persistentDataPath;

			Application.logMessageReceivedThreaded += OnLog;
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
		}

		private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			using (var cookie = DdMonitor.Lock(m_locker))
			{
				if (e.ExceptionObject is System.Threading.ThreadAbortException)
				{
					Debug.LogError("Unhandled ThreadAbortException. Exception: " + e);
					return;
				}

				string crashLog =
					"AppDomain.CurrentDomain.UnhandledException ---> " + e.ExceptionObject + Environment.NewLine +
					"   --- End of UnhandledException stack trace ---";

				var exception = (Exception) e.ExceptionObject;
				OnLog(crashLog, exception.StackTrace, LogType.Exception);
				Debug.LogException(new Exception("AppDomain.CurrentDomain.UnhandledException", (Exception) e.ExceptionObject));
			}
		}

		protected override void DeInit()
		{
			base.DeInit();
			Application.logMessageReceivedThreaded -= OnLog;
			AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
		}

		private void OnLog(string message, string stackTraceMessage, LogType type)
		{
			using (var cookie = DdMonitor.Lock(m_locker))
			{
				if (m_needQuit)
				{
					return;
				}

				if (type == LogType.Exception)
				{
					m_needQuit = true;
				}

				try
				{
					if (CollectFullLog || m_needQuit)
					{
						while (m_crashLog.Length > m_maximumLengthLog)
						{
							int index = m_crashLog.ToString().IndexOf(Environment.NewLine, StringComparison.Ordinal);
							m_crashLog.Remove(0, index + 1);
						}

						m_crashLog.AppendLine("Log:")
								  .Append(type.ToString())
								  .Append(" at ")
								  .AppendLine(DateTime.UtcNow.ToString(CultureInfo.InvariantCulture))
								  .AppendLine(message)
								  .AppendLine(stackTraceMessage)
								  .AppendLine(Separator)
								  .AppendLine();
					}
				}
				catch (Exception e)
				{
					Debug.LogError("Error while logging other error: " + e);
				}

				if (m_needQuit)
				{
					SaveCrashReport();
					ApplicationQuit();
				}
			}
		}

		private void SaveCrashReport(string additionalLog = "")
		{
			try
			{
				m_mutexWriteCrash = CreateUpdateLockMutex();
				m_mutexWriteCrash.Lock(LockTimeout);

				string fileName;
				int counter = 0;
				string time = CurrentTime;
				do
				{
					var counterStr = counter == 0 ? string.Empty : "_" + counter;
					string crashLogName = CrashPrefix + time + counterStr + CrashExtention;
					fileName = Path.Combine(CrashFolder, crashLogName);
					counter++;
				} while (counter <= MaxSameFileNameCrashLogCount && File.Exists(fileName));

				if (counter > MaxSameFileNameCrashLogCount)
				{
					throw new Exception("counter=" + counter + "; and last fileName exist in '" + fileName + "'");
				}

				using (var fileStream = File.OpenWrite(fileName))
				{
					using (var streamWriter = new StreamWriter(fileStream))
					{
						streamWriter.Write(m_crashLog.ToString());
						streamWriter.Write(additionalLog);
					}
				}
			}
			catch (Exception e)
			{
				Debug.LogError("Failed on saving error log: " + e);
			}
			finally
			{
				m_mutexWriteCrash.Release();
			}
		}

		private SafeMutex CreateUpdateLockMutex()
		{
			// Mutex can't contains beckslashs, nor slashes on Unix.
			var mutexLockName = (CrashFolder + CrashPrefix + CrashExtention).Replace('\\', '_').Replace('/', '_');
			return new SafeMutex(mutexLockName);
		}

		protected string CurrentTime
		{
			get { return DateTime.UtcNow.ToString("yyyy-MM-dd HH.mm.ss fff"); }
		}

		private void ApplicationQuit()
		{
            try
			{
				EventFinaly.SafeInvoke();

            }
            catch (Exception e)
			{
				Debug.LogError("EventFinaly is failed. Ex: " + e);
			}

#if !UNITY_WEBGL
            Application.Quit();
#endif
		}

		protected virtual void Update()
		{
			using (var cookie = DdMonitor.Lock(m_locker))
			{
				if (m_runOnMaintThread.Count > 0)
				{
					for (int i = 0; i < m_runOnMaintThread.Count; i++)
					{
						m_runOnMaintThread[i].Invoke();
					}
					m_runOnMaintThread.Clear();
				}	
			}
		}
	}
}
