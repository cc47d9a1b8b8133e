/*
 * Frames a serialized object for storage: a fixed seven-byte mark, the object's assembly and type
 * names, an Int32 choosing Json or Binary, then that serializer's payload on the same stream.
 * Deserialize checks the mark, resolves the type, creates or checks the destination object, and
 * hands the rest of the stream to the chosen serializer.
 */
using BRITEVEX.Core;
using System;
using System.IO;
using System.Linq;

namespace BRITEVEX.Core.Serialization
{
	public class FileSerializator
	{
		public enum SerializatorType
		{
			Binary,
			Json,
		}

		static readonly byte[] s_header = { 0xFF, (byte)'S', (byte)'M', (byte)'_', (byte)'F', (byte)'S', 0xFF };

		public static void Serialize(object objSrc, Stream stream, SerializatorType serializatorType = SerializatorType.Json)
		{
			using (var bw = new BinaryWriter(stream))
			{
				bw.Write(s_header);
				// Both names are length-prefixed strings. The assembly name is the full display
				// name, which Deserialize joins with the type name to form an assembly-qualified
				// name.
				bw.Write(objSrc.GetType().Assembly.ToString());
				bw.Write(objSrc.GetType().ToString());

				bw.Write((int)serializatorType);

				ISerializatorBase serializator = null;
				if (serializatorType == SerializatorType.Json)
				{
					serializator = Singleton<JsonSerializator>.Instance;
				}
				else if (serializatorType == SerializatorType.Binary)
				{
					serializator = Singleton<BinarySerializator>.Instance;
				}
				else
				{
					Logger.LogWarning("Unknown serializator type " + serializatorType);
					return;
				}

				serializator.Serialize(objSrc, stream);
			}
		}

		public static object Deserialize(Stream stream, object objDest = null)
		{
			using (var br = new BinaryReader(stream))
			{
				var header = br.ReadBytes(s_header.Length);
				// Returns null when the mark differs, without reading further.
				if (!header.SequenceEqual(s_header))
					return null;

				var assemblyName = br.ReadString();
				var typeName = br.ReadString();
				var type = Type.GetType(typeName + ", " + assemblyName);
				if (type == null)
				{
					Logger.LogWarning("Type '" + typeName + "' from assembly '" + assemblyName + "' not found! Start searching in all assemblies...");
					// The fallback ignores the stored assembly and takes the first listed assembly
					// that defines the type name, so a type whose assembly name or version has
					// changed can still resolve.
					foreach (var assembly in AssemblyHelper.GetAssemblies())
					{
						type = assembly.GetType(typeName);
						if (type != null)
							break;
					}
				}
				if (type == null)
				{
					Logger.LogWarning("Unknown serialized type " + typeName);
					return null;
				}

				if (objDest == null)
				{
					// Needs a constructor that takes no arguments. A supplied object must have
					// exactly the stored type; a subclass is refused.
					objDest = Activator.CreateInstance(type);

				}
				else if (objDest.GetType() != type)
				{
					Logger.LogWarning("Type of destination object '" + objDest.GetType() + "' and type in file '" + type + "' are different!");
					return null;
				}

				var serializatorType = (SerializatorType)br.ReadInt32();

				ISerializatorBase serializator = null;
				if (serializatorType == SerializatorType.Json)
				{
					serializator = Singleton<JsonSerializator>.Instance;
				}
				else if (serializatorType == SerializatorType.Binary)
				{
					serializator = Singleton<BinarySerializator>.Instance;
				}
				else
				{
					Logger.LogWarning("Unknown serializator type " + serializatorType);
					return null;
				}

				serializator.Deserialize(objDest, stream);
				return objDest;
			}
		}
	}
}
