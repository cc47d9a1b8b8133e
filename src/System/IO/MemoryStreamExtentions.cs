/*
 * Close on a MemoryStream is mapped to Dispose instead of calling Close.
 */
using System.IO;

namespace System.IO
{
	public static class MemoryStreamExtentions
	{
		public static void Close(this MemoryStream _this)
		{
			_this.Dispose();
		}
	}
}
