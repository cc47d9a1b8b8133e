/*
 * Builds and caches, per runtime type, either a pair of delegates or a member list that writes an
 * object to a BinaryWriter and reads it back. GetSerializationInfo chooses the layout:
 * count-prefixed arrays, lists and dictionaries; fixed encodings for primitives, string, Vector2i,
 * DateTime and enums; otherwise every SerializeField-marked field and property up the base-class
 * chain. SerializationInfo.Serialize and Deserialize walk that structure recursively. No type tags
 * are written, so reading must start from an object of the same runtime type that was written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace BRITEVEX.Core.Serialization
{
	public class BinarySerializator : Singleton<BinarySerializator>, ISerializatorBase
	{
		private SMDictionary<Type, SerializationInfo> m_cache = new SMDictionary<Type, SerializationInfo>();

		/// <summary>
		/// Returns the cached info for type, or builds it by recursing into element, key, value and
		/// member types. Returns null when an element, key or value type fails the serializability
		/// check.
		/// </summary>
		SerializationInfo GetSerializationInfo(Type type)
		{
			SerializationInfo si;
			if (m_cache.TryGetValue(type, out si))
				return si;

			si = new SerializationInfo(type);
			// The entry is cached before its delegates and members are filled in. A type that
			// refers to itself, such as a class holding a List of its own type, then gets this
			// same unfinished entry from the recursive call instead of looping forever.
			m_cache[type] = si;

			if (type.IsArray)
			{
				Type elementType = type.GetElementType();
				if (!SerializationHelpers.IsSerializableType(elementType))
				{
					Assert.Throw("TODO: need to remove this check!? " + elementType);
					return null;
				}
				SerializationInfo elementSI = GetSerializationInfo(elementType);
				// Reads an Int32 length, then makes a new array of the destination's runtime type
				// with that length. The passed array only supplies its type, so the caller must
				// use the returned one. With length 3, three fresh elements are created, filled
				// and stored at indexes 0 to 2.
				si.m_deserializer = (BinaryReader br, object obj) =>
				{
					int size = br.ReadInt32();
					obj = Activator.CreateInstance(obj.GetType(), size);
					var array = obj as Array;
					Assert.Test(array != null, "something wrong with arrays :) " + obj);
					for (int i = 0; i < size; i++)
					{
						var element = SerializationHelpers.CreateInstance(elementSI.m_type);
						element = elementSI.Deserialize(br, element);
						array.SetValue(element, i);
					}
					return obj;
				};

				// Writes the count as an Int32, then each element with the element type's info.
				// For example, a two-element int array takes 4 + 4 + 4 = 12 bytes.
				si.m_serializer = (BinaryWriter bw, object obj) =>
				{
					var col = obj as ICollection;
					Assert.Test(col != null, "something wrong with arrays :) " + obj);
					bw.Write(col.Count);
					foreach (var element in col)
						elementSI.Serialize(bw, element);
				};
			}
			else if (type.IsGenericList())
			{
				Type elementType = type.GetGenericArguments()[0];
				if (!SerializationHelpers.IsSerializableType(elementType))
				{
					Assert.Throw("TODO: need to remove this check!? " + elementType);
					return null;
				}
				SerializationInfo elementSI = GetSerializationInfo(elementType);
				// Unlike arrays, the existing list is cleared and refilled in place, so it must be
				// non-null, and the same instance is returned.
				si.m_deserializer = (BinaryReader br, object obj) =>
				{
					int size = br.ReadInt32();
					var list = (IList)obj;
					list.Clear();
					for (int i = 0; i < size; i++)
					{
						var element = SerializationHelpers.CreateInstance(elementSI.m_type);
						element = elementSI.Deserialize(br, element);
						list.Add(element);
					}
					return obj;
				};

				si.m_serializer = (BinaryWriter bw, object obj) =>
				{
					var col = obj as ICollection;
					Assert.Test(col != null, "something wrong with arrays :) " + obj);
					bw.Write(col.Count);
					foreach (var element in col)
						elementSI.Serialize(bw, element);
				};
			}
			else if (type.IsGenericDictionary())
			{
				Type keyType = type.GetGenericArguments()[0];
				Type valueType = type.GetGenericArguments()[1];
				if (!SerializationHelpers.IsSerializableType(keyType))
				{
					Assert.Throw("TODO: need to remove this check!? " + keyType);
					return null;
				}
				if (!SerializationHelpers.IsSerializableType(valueType))
				{
					Assert.Throw("TODO: need to remove this check!? " + valueType);
					return null;
				}
				SerializationInfo keySI = GetSerializationInfo(keyType);
				SerializationInfo valueSI = GetSerializationInfo(valueType);
				// The layout is an Int32 count followed by key, value, key, value. Entries are
				// added through IDictionary.Add after the dictionary is cleared.
				si.m_deserializer = (BinaryReader br, object obj) =>
				{
					int size = br.ReadInt32();
					var dict = (IDictionary)obj;
					dict.Clear();
					for (int i = 0; i < size; i++)
					{
						var key = SerializationHelpers.CreateInstance(keySI.m_type);
						key = keySI.Deserialize(br, key);
						var val = SerializationHelpers.CreateInstance(valueSI.m_type);
						val = valueSI.Deserialize(br, val);
						dict.Add(key, val);
					}
					return obj;
				};

				si.m_serializer = (BinaryWriter bw, object obj) =>
				{
					var dict = (IDictionary)obj;
					bw.Write(dict.Count);
					foreach (DictionaryEntry o in dict)
					{
						keySI.Serialize(bw, o.Key);
						valueSI.Serialize(bw, o.Value);
					}
				};
			}
			else if (type == typeof(int))
			{
				// Leaf types use BinaryWriter's little-endian encodings. On read, the incoming obj
				// is ignored and the value read is returned, so callers must store the result.
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadInt32(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((int)obj); };
			}
			else if (type == typeof(long))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadInt64(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((long)obj); };
			}
			else if (type == typeof(ulong))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadUInt64(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((ulong)obj); };
			}
			else if (type == typeof(uint))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadUInt32(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((uint)obj); };
			}
			else if (type == typeof(short))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadInt16(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((short)obj); };
			}
			else if (type == typeof(ushort))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadUInt16(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((ushort)obj); };
			}
			else if (type == typeof(float))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadSingle(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((float)obj); };
			}
			else if (type == typeof(double))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadDouble(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((double)obj); };
			}
			else if (type == typeof(decimal))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadDecimal(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((decimal)obj); };
			}
			else if (type == typeof(string))
			{
				// BinaryWriter prefixes the text with its UTF-8 byte length as a 7-bit encoded
				// integer. For example, 200 bytes of text get a 2-byte prefix.
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadString(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((string)obj); };
			}
			else if (type == typeof(bool))
			{
				si.m_deserializer = (BinaryReader br, object obj) => { return br.ReadBoolean(); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write((bool)obj); };
			}

			else if (type == typeof(Vector2i))
			{
				// C# evaluates arguments left to right, so the first Int32 read is X, which
				// matches the write order below.
				si.m_deserializer = (BinaryReader br, object obj) => { return new Vector2i(br.ReadInt32(), br.ReadInt32()); };
				si.m_serializer = (BinaryWriter bw, object obj) =>
				{
					var v = (Vector2i)obj;
					bw.Write(v.X);
					bw.Write(v.Y);
				};
			}
			else if (type == typeof(DateTime))
			{
				// Stored as UTC ticks in an Int64. A non-UTC value is converted first, and every
				// value comes back with Kind Utc. For example, a local 12:00 at UTC+3 reads back
				// as 09:00 Utc.
				si.m_deserializer = (BinaryReader br, object obj) => { return new DateTime(br.ReadInt64(), DateTimeKind.Utc); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write(((DateTime)obj).ToUniversalTime().Ticks); };
			}
			else if (type.IsEnum)
			{
				// Enums travel as Int32. Reading takes the enum type from obj, so obj must already
				// be a value of that enum.
				si.m_deserializer = (BinaryReader br, object obj) => { return Enum.ToObject(obj.GetType(), br.ReadInt32()); };
				si.m_serializer = (BinaryWriter bw, object obj) => { bw.Write(Convert.ToInt32(obj)); };
			}
			else
			{
				// Walks from the type itself up to, but not including, object. DeclaredOnly makes
				// each level contribute only its own members, so inherited members are not added
				// twice. Reassigning type here does not affect si, which already holds the
				// original type.
				for (; type != typeof(object); type = type.BaseType)
				{
					var fields = type.GetFields(
						System.Reflection.BindingFlags.NonPublic |
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.DeclaredOnly);

					foreach (var fi in fields)
					{
						// Only members carrying SerializeField, directly or inherited, take part.
						// A member of an unserializable type is reported and skipped rather than
						// aborting the whole type.
						if (!fi.IsDefined(typeof(SerializeField), true))
							continue;
						if (!SerializationHelpers.IsSerializableType(fi.FieldType))
						{
							Assert.Throw("Type " + fi.FieldType + " not serializable!");
							continue;
						}
						var fsi = GetSerializationInfo(fi.FieldType);
						si.m_fields.Add(new FieldAccessor(fi, fi.Name), fsi);
					}

					var properties = type.GetProperties(
						System.Reflection.BindingFlags.NonPublic |
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Instance |
						System.Reflection.BindingFlags.DeclaredOnly);

					foreach (var pi in properties)
					{
						if (!pi.IsDefined(typeof(SerializeField), true))
							continue;
						// Both accessors may be non-public, because GetGetMethod(true) and
						// GetSetMethod(true) include them.
						if (pi.GetGetMethod(true) == null)
						{
							Assert.Throw("SerializeField-attribute require get-accessors! " + type + "." + pi.Name);
							continue;
						}
						if (pi.GetSetMethod(true) == null)
						{
							Assert.Throw("Not ReadOnly SerializeField-attribute require set-accessors! " + type + "." + pi.Name);
							continue;
						}
						if (!SerializationHelpers.IsSerializableType(pi.PropertyType))
						{
							Assert.Throw("Type " + pi.PropertyType + " not serializable!");
							continue;
						}
						var fsi = GetSerializationInfo(pi.PropertyType);
						si.m_fields.Add(new PropertyAccessor(pi, pi.Name), fsi);
					}
				}
			}
			return si;
		}

		/// <summary>
		/// Closing the writer also closes stream, so one call writes one object and leaves the
		/// stream closed.
		/// </summary>
		public void Serialize(object objSrc, Stream stream)
		{
			var bw = new BinaryWriter(stream);
			var si = GetSerializationInfo(objSrc.GetType());
			si.Serialize(bw, objSrc);
			bw.Close();
		}

		/// <summary>
		/// Use the return value, because for arrays and leaf types the object read is a new
		/// instance, not objDest. Closing the reader also closes stream.
		/// </summary>
		public object Deserialize(object objDest, Stream stream)
		{
			var br = new BinaryReader(stream);
			var si = GetSerializationInfo(objDest.GetType());
			objDest = si.Deserialize(br, objDest);
			br.Close();
			return objDest;
		}

		#region SerializationInfo

		/// <summary>
		/// A per-type layout. It holds either a serializer/deserializer pair for collections and
		/// leaf types or, when both are null, a map from member accessors to the infos of their
		/// types.
		/// </summary>
		class SerializationInfo
		{
			public Type m_type;
			public Serializer m_serializer = null;
			public Deserializer m_deserializer = null;
			public SMDictionary<IAccessor, SerializationInfo> m_fields = new SMDictionary<IAccessor, SerializationInfo>();

			public SerializationInfo(Type type)
			{
				m_type = type;
			}


			public delegate void Serializer(BinaryWriter bw, object obj);
			public delegate object Deserializer(BinaryReader br, object obj);

			public void Serialize(BinaryWriter bw, object obj)
			{
				Assert.Test(m_type.IsAssignableFrom(obj.GetType()), "Wrong type !" + m_type + ".IsAssignableFrom(" + obj.GetType() + ")");

				// A subclass instance that reaches a base-type info is handed to its own type's
				// info, so its extra members are written too, but nothing records which type was
				// written.
				if (m_type != obj.GetType())
				{
					var si = Singleton<BinarySerializator>.Instance.GetSerializationInfo(obj.GetType());
					si.Serialize(bw, obj);
					return;
				}

				if (m_serializer != null)
				{
					m_serializer(bw, obj);
					return;
				}

				// Members are written in m_fields enumeration order, and Deserialize repeats that
				// order, so the two stay aligned only while the member set is unchanged.
				foreach (var pair in m_fields)
				{
					// The format has no null mark: a null member is written as its empty value.
					var fieldValue = pair.Key.GetValue(obj) ?? SerializationHelpers.CreateInstance(pair.Key.DataType);
					pair.Value.Serialize(bw, fieldValue);
				}
			}

			public object Deserialize(BinaryReader br, object obj)
			{
				Assert.Test(m_type.IsAssignableFrom(obj.GetType()), "Wrong type !" + m_type + ".IsAssignableFrom(" + obj.GetType() + ")");

				if (m_type != obj.GetType())
				{
					var si = Singleton<BinarySerializator>.Instance.GetSerializationInfo(obj.GetType());
					return si.Deserialize(br, obj);
				}

				if (m_deserializer != null)
				{
					obj = m_deserializer(br, obj);
				}
				else
				{
					foreach (var pair in m_fields)
					{
						var fieldValue = pair.Key.GetValue(obj);

						// A null member is first given a fresh instance of its declared type to
						// fill. Objects filled in place come back as the same reference and are
						// not reassigned. New values, such as read primitives or arrays, differ
						// and are set.
						var newValue = pair.Value.Deserialize(br, fieldValue ?? SerializationHelpers.CreateInstance(pair.Key.DataType));
						if (!Equals(fieldValue, newValue))
							pair.Key.SetValue(obj, newValue);
					}
				}

				// Runs after all members are read, and so after nested objects have run their own
				// callbacks. The sender argument is null.
				var cb = obj as System.Runtime.Serialization.IDeserializationCallback;
				if (cb != null)
					cb.OnDeserialization(null);
				return obj;
			}
		}
		#endregion
	}
}
