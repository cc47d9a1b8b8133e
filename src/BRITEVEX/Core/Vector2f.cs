using System.IO;

namespace BRITEVEX.Core
{
	public struct Vector2f
	{
		public float X, Y;

		/// <summary>
		/// 8 bytes: X, then Y, as 4-byte floats. ReadFrom must keep this order.
		/// </summary>
		public void WriteTo(BinaryWriter writer)
		{
			writer.Write(X);
			writer.Write(Y);
		}

		public void ReadFrom(BinaryReader reader)
		{
			X = reader.ReadSingle();
			Y = reader.ReadSingle();
		}
	}
}
