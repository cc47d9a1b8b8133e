using System.IO;

namespace BRITEVEX.Core
{
	public struct Vector3i
	{
		public int X, Y, Z;

		/// <summary>
		/// 12 bytes: X, Y, Z as little-endian ints. ReadFrom must keep this order.
		/// </summary>
		public void WriteTo(BinaryWriter writer)
		{
			writer.Write(X);
			writer.Write(Y);
			writer.Write(Z);
		}

		public void ReadFrom(BinaryReader reader)
		{
			X = reader.ReadInt32();
			Y = reader.ReadInt32();
			Z = reader.ReadInt32();
		}
	}
}
