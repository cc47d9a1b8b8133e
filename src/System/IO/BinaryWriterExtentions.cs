/*
 * Close extension for BinaryWriter that forwards to the writer's own Close.
 */
using System.IO;

namespace System.IO
{
	public static class BinaryWriterExtentions
	{
		public static void Close(this BinaryWriter _this)
		{
			_this.Close();
		}
	}
}
