using System.IO;

namespace BRITEVEX.Core
{
	public struct Vector2i
	{
		public int X, Y;

		public Vector2i(int x, int y)
		{
			X = x; Y = y;
		}

		/// <summary>
		/// 8 bytes: X, then Y, as little-endian ints. ReadFrom must keep this order.
		/// </summary>
		public void WriteTo(BinaryWriter writer)
		{
			writer.Write(X);
			writer.Write(Y);
		}

		public void ReadFrom(BinaryReader reader)
		{
			X = reader.ReadInt32();
			Y = reader.ReadInt32();
		}
	}
}
