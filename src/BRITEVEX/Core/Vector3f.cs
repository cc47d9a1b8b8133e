using System.IO;

namespace BRITEVEX.Core
{
	public struct Vector3f
	{
		public float X, Y, Z;

		/// <summary>
		/// 12 bytes: X, Y, Z as 4-byte floats. ReadFrom must keep this order.
		/// </summary>
		public void WriteTo(BinaryWriter writer)
		{
			writer.Write(X);
			writer.Write(Y);
			writer.Write(Z);
		}

		public void ReadFrom(BinaryReader reader)
		{
			X = reader.ReadSingle();
			Y = reader.ReadSingle();
			Z = reader.ReadSingle();
		}
	}
}
