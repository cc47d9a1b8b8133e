/*
 * Static forwards to File.OpenRead and File.GetLastWriteTimeUtc for path-based file access.
 */
namespace System.IO
{
	public static class FileHelper
	{
		public static Stream OpenRead(string path)
		{
			return File.OpenRead(path);
		}

		public static DateTime GetLastWriteTimeUtc(string path)
		{
			return File.GetLastWriteTimeUtc(path);
		}
	}
}
