/*
 * Decodes the length-prefixed binary layout that BinaryWriterExt produces. Collections are an
 * Int32 count followed by that many elements, optional values sit behind a leading bool, dates are
 * DateTime.ToBinary Int64s and IP addresses are byte arrays. Composite values are filled through
 * IBinaryData.ReadFrom, JSON payloads through the shared JsonSerializator instance, and arbitrary
 * objects through a per-thread BinaryFormatter whose binder limits which types it may create. Each
 * reader must be called in the same order as its matching writer, because outside the
 * BinaryFormatter payload the stream carries no tags. The symbol defined here keeps the
 * conditional Logger.Log call in ReadObject compiled into this file.
 */
#define LOGGER_DEBUG_ENABLE
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core {
	public static class BinaryReaderExt {
		/// <summary>
		/// A [ThreadStatic] field gets no per-thread initialiser, so the property creates the
		/// formatter lazily the first time each thread uses it, and threads never share a formatter
		/// or binder.
		/// </summary>
		[ThreadStatic]
		private static BinaryFormatter s_binaryFormatter;
		private static BinaryFormatter BinaryFormatter => s_binaryFormatter ?? (s_binaryFormatter = new BinaryFormatter { Binder = new KnownTypesBinder() });

		/// <summary>
		/// ReadObject makes only this library's own types, primitives, enums, strings, decimals and
		/// dates, and arrays and generic lists and dictionaries of those; any other type in the
		/// stream fails the read.
		/// </summary>
		private sealed class KnownTypesBinder : SerializationBinder {
			/// <summary>
			/// These are the generic definitions accepted besides this assembly's own types. The
			/// comparer types are here because a serialized Dictionary carries its comparer, and
			/// the comparer passes through this binder like any other type.
			/// </summary>
			private static readonly string[] s_collections = {
				"System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2", "System.Collections.Generic.KeyValuePair`2",
				"System.Collections.Generic.GenericEqualityComparer`1", "System.Collections.Generic.EnumEqualityComparer`1", "System.Collections.Generic.ObjectEqualityComparer`1"
			};

			public override Type BindToType(string assemblyName, string typeName) {
				// Passing true makes an unloadable type name throw here, and ReadObject catches
				// that the same way as a rejected type and returns false.
				var type = Type.GetType(typeName + ", " + assemblyName, true);
				if(!IsKnown(type)) {
					throw new SerializationException("Type is not allowed in ReadObject: " + type);
				}
				return type;
			}

			/// <summary>
			/// Arrays are checked by element type and generic types by every type argument, so an
			/// allowed definition with a forbidden argument is still rejected. For example,
			/// Dictionary&lt;int, string&gt; passes because int is primitive, string is listed and
			/// the definition name is in s_collections, while List&lt;object&gt; fails because
			/// object matches no rule.
			/// </summary>
			private static bool IsKnown(Type type) {
				if(type.IsArray) return IsKnown(type.GetElementType());
				if(type.IsGenericType && !type.GetGenericArguments().All(IsKnown)) return false;
				return type.Assembly == typeof(BinaryReaderExt).Assembly || type.IsPrimitive || type.IsEnum
					|| type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
					|| (type.IsGenericType && s_collections.Contains(type.GetGenericTypeDefinition().FullName));
			}
		}

		/// <summary>
		/// The Int32 prefix is both the capacity and the number of single bytes read, so a count of
		/// zero yields an empty list after only the four-byte prefix.
		/// </summary>
		public static SMList<byte> ReadByteList(this BinaryReader _this) {
			int count = _this.ReadInt32();
			SMList<byte> list = new SMList<byte>(count);

			for(; count > 0; count--) {
				list.Add(_this.ReadByte());
			}
			return list;
		}

		/// <summary>
		/// ReadBytes returns a shorter array if the stream ends before length bytes, and a negative
		/// length throws ArgumentOutOfRangeException.
		/// </summary>
		public static byte[] ReadByteArray(this BinaryReader _this) {
			int length = _this.ReadInt32();
			return _this.ReadBytes(length);
		}

		/// <summary>
		/// Each vector and quaternion reader here starts from a default instance and lets that
		/// type's own ReadFrom consume the bytes.
		/// </summary>
		public static Vector3f ReadVector3f(this BinaryReader _this) {
			Vector3f vector = new Vector3f();
			vector.ReadFrom(_this);
			return vector;
		}

		public static Vector3i ReadVector3i(this BinaryReader _this) {
			Vector3i vector = new Vector3i();
			vector.ReadFrom(_this);
			return vector;
		}

		public static Vector2f ReadVector2f(this BinaryReader _this) {
			Vector2f vector = new Vector2f();
			vector.ReadFrom(_this);
			return vector;
		}

		public static Vector2i ReadVector2i(this BinaryReader _this) {
			Vector2i vector = new Vector2i();
			vector.ReadFrom(_this);
			return vector;
		}

		public static Quaternion ReadQuaternion(this BinaryReader _this) {
			Quaternion quaternion = new Quaternion();
			quaternion.ReadFrom(_this);
			return quaternion;
		}

		/// <summary>
		/// Fills the caller's instance in place. When T is a value type, ReadFrom changes the
		/// parameter copy, so only the returned value holds the data.
		/// </summary>
		public static T ReadIBinaryData<T>(this BinaryReader _this, T data) where T : IBinaryData {
			data.ReadFrom(_this);
			return data;
		}

		/// <summary>
		/// With canBeNull, the leading bool is true for null, which is the flag Write(IBinaryData,
		/// true) emits; ReadObject's flag has the opposite meaning. Without canBeNull no flag is
		/// read and a new T is always created.
		/// </summary>
		public static T ReadIBinaryData<T>(this BinaryReader _this, bool canBeNull = false) where T : class, IBinaryData, new() {
			if(canBeNull) {
				bool isNull = _this.ReadBoolean();
				if(isNull) {
					return default(T);
				}
			}

			var data = new T();
			data.ReadFrom(_this);
			return data;
		}

		/// <summary>
		/// Allocates a fresh T for every element and puts it in a new list sized by the Int32
		/// prefix; elements carry no null flag.
		/// </summary>
		public static SMList<T> ReadIBinaryDataList<T>(this BinaryReader _this) where T : IBinaryData, new() {
			int count = _this.ReadInt32();
			SMList<T> data = new SMList<T>(count);
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadIBinaryData<T>(new T()));
			}
			return data;
		}

		/// <summary>
		/// The value travels as its name string. Enum.Parse matches names case-sensitively, also
		/// accepts numeric text, and throws ArgumentException for unknown names.
		/// </summary>
		public static T ReadStringAsEnum<T>(this BinaryReader _this) where T : struct {
			if(typeof(T).IsEnum == false) {
				throw new ArgumentException("T must be an enumerated type");
			}

			var str = _this.ReadString();
			return (T)Enum.Parse(typeof(T), str);
		}

		/// <summary>
		/// dataReader matters here only for how far it moves the position. The method then rewinds
		/// and rereads that span as raw bytes to hash, and reads the stored hash last as a
		/// length-prefixed array. Example: data spanning positions 10 to 42 gives a 32-byte buffer,
		/// which is hashed and compared with the array starting at 42. The BaseStream must be
		/// seekable.
		/// </summary>
		public static bool ReadDataHashed(this BinaryReader _this, Action<BinaryReader> dataReader, Func<byte[], byte[]> hasher) {
			var dataPos = _this.BaseStream.Position;
			dataReader.Invoke(_this);//read data skipping
			byte[] dataBytes = new byte[_this.BaseStream.Position - dataPos];
			_this.BaseStream.Position = dataPos;
			_this.Read(dataBytes, 0, dataBytes.Length);
			var computedHash = hasher(dataBytes);
			var hash = _this.ReadByteArray();
			return hash.SequenceEqual(computedHash);
		}

		/// <summary>
		/// Uses the same rewind-and-reread scheme as ReadDataHashed, but hands the raw data and the
		/// trailing length-prefixed signature to signVerifier and returns its answer.
		/// </summary>
		public static bool ReadDataSigned(this BinaryReader _this, Action<BinaryReader> dataReader, Func<byte[], byte[], bool> signVerifier) {
			var dataPos = _this.BaseStream.Position;
			dataReader.Invoke(_this);//read data skipping
			byte[] dataBytes = new byte[_this.BaseStream.Position - dataPos];
			_this.BaseStream.Position = dataPos;
			_this.Read(dataBytes, 0, dataBytes.Length);
			var signature = _this.ReadByteArray();
			return signVerifier(dataBytes, signature);
		}

		/// <summary>
		/// The caller's list is cleared first, so afterwards it holds exactly the decoded elements
		/// and nothing from before.
		/// </summary>
		public static SMList<T> ReadIBinaryDataList<T>(this BinaryReader _this, SMList<T> data) where T : IBinaryData, new() {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadIBinaryData<T>(new T()));
			}
			return data;
		}

		public static SMList<string> ReadStringList(this BinaryReader _this, SMList<string> list) {
			list.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				// Each string carries BinaryReader's own 7-bit length prefix inside the
				// Int32-counted list.
				var data = _this.ReadString();
				list.Add(data);
			}
			return list;
		}

		public static T ReadJsonStringAsObject<T>(this BinaryReader _this) where T : new() {
			// Reads one length-prefixed string and passes it with a fresh T to the shared
			// serializer; the cast throws InvalidCastException if Deserialize returns a different
			// type.
			return (T)Singleton<JsonSerializator>.Instance.Deserialize(new T(), _this.ReadString());
		}

		public static T ReadJsonStringAsObject<T>(this BinaryReader _this, T obj) {
			return (T)Singleton<JsonSerializator>.Instance.Deserialize(obj, _this.ReadString());
		}

		/// <summary>
		/// Reads SMDictionary as Inited in parameter.
		/// </summary>
		/// <param name="data">The data.</param>
		public static SMDictionary<int, T> ReadIBinaryDataDictionary<T>(this BinaryReader _this, SMDictionary<int, T> data) where T : IBinaryData, new() {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				// Each entry is an Int32 key immediately followed by the value's own bytes, as
				// WriteIBinaryDataDictionary writes them.
				int key = _this.ReadInt32();
				T value = _this.ReadIBinaryData<T>(new T());
				data.Add(key, value);
			}
			return data;
		}

		/// <summary>
		/// Reads SMList as Inited in parameter.
		/// </summary>
		/// <param name="data">The data.</param>
		public static SMList<int> ReadInt32List(this BinaryReader _this, SMList<int> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadInt32());
			}
			return data;
		}

		/// <summary>
		/// This overload allocates a new list sized from the count instead of clearing one the
		/// caller owns.
		/// </summary>
		public static SMList<int> ReadInt32List(this BinaryReader _this) {
			int count = _this.ReadInt32();
			var result = new SMList<int>(count);
			for(int i = 0; i < count; i++) {
				result.Add(_this.ReadInt32());
			}
			return result;
		}

		public static SMList<long> ReadInt64List(this BinaryReader _this, SMList<long> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadInt64());
			}
			return data;
		}

		public static SMList<ushort> ReadUInt16List(this BinaryReader _this, SMList<ushort> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadUInt16());
			}
			return data;
		}

		public static SMList<uint> ReadUInt32List(this BinaryReader _this, SMList<uint> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadUInt32());
			}
			return data;
		}

		public static SMList<ulong> ReadUInt64List(this BinaryReader _this, SMList<ulong> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadUInt64());
			}
			return data;
		}

		public static SMList<float> ReadSingleList(this BinaryReader _this, SMList<float> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadSingle());
			}
			return data;
		}

		public static SMList<decimal> ReadDecimalList(this BinaryReader _this, SMList<decimal> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadDecimal());
			}
			return data;
		}

		public static DateTime ReadDateTime(this BinaryReader _this) {
			// FromBinary restores the Kind stored by ToBinary, and a Local value comes back
			// converted to the reading machine's time zone.
			return DateTime.FromBinary(_this.ReadInt64());
		}

		public static IPAddress ReadIPAddress(this BinaryReader _this) {
			// The array length sets the address family: 4 bytes give IPv4, 16 give IPv6, and any
			// other length throws ArgumentException.
			return new IPAddress(_this.ReadByteArray());
		}

		public static List<IPAddress> ReadIPAddressList(this BinaryReader _this, List<IPAddress> data) {
			data.Clear();
			int count = _this.ReadInt32();
			for(int i = 0; i < count; i++) {
				data.Add(_this.ReadIPAddress());
			}
			return data;
		}

		/// <summary>
		/// The count is read before the collection is cleared. reader decodes one element per call
		/// and must consume exactly that element's bytes.
		/// </summary>
		public static void ReadCollection<T>(this BinaryReader _this, ICollection<T> data, Func<BinaryReader, T> reader) {
			int count = _this.ReadInt32();
			data.Clear();
			for(int i = 0; i < count; i++) {
				data.Add(reader(_this));
			}
		}

		/// <summary>
		/// Reads the dictionary.
		/// </summary>
		/// <typeparam name="TKey">The type of the t key.</typeparam>
		/// <typeparam name="TValue">The type of the t value.</typeparam>
		/// <param name="dictionary">The dictionary.</param>
		/// <param name="keyReader">The key reader.</param>
		/// <param name="valueReader">The value reader.</param>
		public static void ReadDictionary<TKey, TValue>(this BinaryReader _this,
		IDictionary<TKey, TValue> dictionary,
		Func<BinaryReader, TKey> keyReader,
		Func<BinaryReader, TValue> valueReader) {
			dictionary.Clear();
			int count = _this.ReadInt32();

			// Keys and values alternate in the stream, key first. What happens on a duplicate key
			// depends on the passed dictionary's Add.
			while(count > 0) {
				var key = keyReader.Invoke(_this);
				var value = valueReader.Invoke(_this);
				dictionary.Add(key, value);
				count--;
			}
		}

		/// <summary>
		/// Returns true with obj null when canBeNull is set and the flag is false, and true with
		/// the object on success. On any exception it logs, does not rethrow and returns false; the
		/// stream may then stand partway through the object, so later reads are misaligned.
		/// </summary>
		public static bool ReadObject(this BinaryReader _this, out object obj, bool canBeNull = false) {
			obj = null;
			try {
				if(canBeNull) {
					// Here the flag means a value follows, matching the bool WriteObject writes,
					// and isNull is its negation.
					bool isNull = !_this.ReadBoolean();
					if(isNull) {
						return true;
					}
				}

				// The formatter reads straight from BaseStream, and the binder throws for any type
				// outside its rules.
				obj = BinaryFormatter.Deserialize(_this.BaseStream);
			} catch(Exception ex) {
				// This resolves to the conditional Log(object) overload and is compiled in only
				// because LOGGER_DEBUG_ENABLE is defined at the top of this file.
				Logger.Log("ReadObject failed. Exception: " + ex);
				return false;
			}
			return true;
		}


		public static int? ReadNullableInt32(this BinaryReader _this) {
			// A false flag returns null with nothing more read; a true flag is followed by the
			// value, as WriteNullable writes it.
			if(_this.ReadBoolean() == false) return default(int?);

			return _this.ReadInt32();
		}

		public static long? ReadNullableInt64(this BinaryReader _this) {
			if(_this.ReadBoolean() == false) return default(long?);

			return _this.ReadInt64();
		}

		public static string ReadNullableString(this BinaryReader _this) {
			return _this.ReadBoolean() ? _this.ReadString() : null;
		}
	}
}
