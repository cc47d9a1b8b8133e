/*
 * Close extension for BinaryReader that forwards to the reader's own Close.
 */
using System.IO;

namespace System.IO
{
	public static class BinaryReaderExtentions
	{
		public static void Close(this BinaryReader _this)
		{
			_this.Close();
		}
	}
}
