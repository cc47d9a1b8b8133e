/*
 * Close extension for StreamWriter that forwards to the writer's own Close.
 */
using System.IO;

namespace System.IO
{
	public static class StreamWriterExtentions
	{
		public static void Close(this StreamWriter _this)
		{
			_this.Close();
		}
	}
}
