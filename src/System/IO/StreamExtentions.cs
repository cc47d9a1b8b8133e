/*
 * Gets a file stream through a StreamWriter and maps Close on any stream to its own method.
 */
namespace System.IO
{
	public static class StreamExtentions
	{
		/// <summary>
		/// When append is false an existing file is truncated. Only BaseStream is returned, so the
		/// caller must close that stream.
		/// </summary>
		public static Stream CreateStreamFromFile(string filePath, bool append)
		{
			return new StreamWriter(filePath, append).BaseStream;
		}

		public static void Close(this Stream _this)
		{
			_this.Close();
		}
	}
}
