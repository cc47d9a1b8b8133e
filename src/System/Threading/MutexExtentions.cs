/*
 * Close extension for Mutex that forwards to the mutex's own Close.
 */
using System.Threading;

namespace System.Threading
{
	public static class MutexExtentions
	{
		public static void Close(this Mutex _this)
		{
			_this.Close();
		}
	}
}
