using System.IO;

namespace BRITEVEX.Core.Serialization
{
	/// <summary>
	/// Writes an object to a stream and reads one back into a given target.
	/// </summary>
	public interface ISerializatorBase
	{
		void Serialize(object objSrc, Stream stream);

		object Deserialize(object objDest, Stream stream);
	}
}
