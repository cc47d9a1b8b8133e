using System.IO;

namespace BRITEVEX.Core
{
	public struct Quaternion
	{
		public float X, Y, Z, W;

		public void WriteTo(BinaryWriter writer)
		{
			writer.Write(X);
			writer.Write(Y);
			writer.Write(Z);
			writer.Write(W);
		}

		public void ReadFrom(BinaryReader reader)
		{
			X = reader.ReadSingle();
			Y = reader.ReadSingle();
			Z = reader.ReadSingle();
			W = reader.ReadSingle();
		}
	}
}
