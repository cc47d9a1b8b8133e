/*
 * Encodes values in the length-prefixed layout that BinaryReaderExt decodes. Collections are
 * written as an Int32 count followed by their elements, optional values behind a bool flag,
 * composite values through IBinaryData.WriteTo, and objects through a per-thread BinaryFormatter.
 * Each writer must be paired with the reader of the same shape and called in the same order.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Net;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRITEVEX.Core {
	public static class BinaryWriterExt {

		[ThreadStatic]
		private static BinaryFormatter s_binaryFormatter;
		/// <summary>
		/// This formatter has no binder, so WriteObject accepts any serializable type, but
		/// ReadObject can only rebuild the types KnownTypesBinder allows.
		/// </summary>
		private static BinaryFormatter BinaryFormatter => s_binaryFormatter ?? (s_binaryFormatter = new BinaryFormatter());

		public static void Write(this BinaryWriter _this, Vector3f vector) {
			vector.WriteTo(_this);
		}

		public static void Write(this BinaryWriter _this, Vector3i vector) {
			vector.WriteTo(_this);
		}

		public static void Write(this BinaryWriter _this, Vector2f vector) {
			vector.WriteTo(_this);
		}

		public static void Write(this BinaryWriter _this, Vector2i vector) {
			vector.WriteTo(_this);
		}

		public static void Write(this BinaryWriter _this, Quaternion quaternion) {
			quaternion.WriteTo(_this);
		}

		public static void Write(this BinaryWriter _this, List<byte> list) {
			// Writes the bytes one by one after the Int32 count, which is the layout ReadByteList
			// expects.
			int count = list.Count;
			_this.Write(count);
			for(int i = 0; i < count; i++) {
				 _this.Write(list[i]);
			}
		}

		public static void Write(this BinaryWriter _this, IBinaryData data, bool canBeNull = false) {
			// With canBeNull, the flag is true for null and nothing else follows it. Without
			// canBeNull, a null data throws NullReferenceException at WriteTo.
			if(canBeNull) {
				bool isNull = data == null;
				_this.Write(isNull);
				if(isNull) return;
			}

			data.WriteTo(_this);
		}

		/// <summary>
		/// Items carry no null flag, so each must be non-null; ReadIBinaryDataList reads this
		/// layout.
		/// </summary>
		public static void Write<T>(this BinaryWriter _this, List<T> data) where T : IBinaryData {
			_this.Write(data.Count);
			foreach(var item in data) {
				item.WriteTo(_this);
			}
		}

		public static void WriteByteArray(this BinaryWriter _this, byte[] data) {
			_this.Write(data.Length);
			_this.Write(data);
		}

		public static void Write(this BinaryWriter _this, Span<byte> data) {
			_this.Write(data.Length);
			// Writes only Length bytes starting at Offset in Buffer, behind the same Int32 prefix
			// that ReadByteArray reads.
			_this.Write(data.Buffer, data.Offset, data.Length);
		}

		/// <summary>
		/// Reads the just-written bytes back from BaseStream, so the stream must be readable and
		/// seekable. That read leaves the position at the end of the data, so the length-prefixed
		/// hash follows directly. Example: data written from 100 to 140 is hashed as 40 bytes, and
		/// the hash array starts at 140.
		/// </summary>
		public static void WriteDataHashed(this BinaryWriter _this, Action<BinaryWriter> dataWriter, Func<byte[], byte[]> hasher) {
			var dataPos = _this.BaseStream.Position;
			dataWriter.Invoke(_this);//write data
			byte[] dataBytes = new byte[_this.BaseStream.Position - dataPos];
			_this.BaseStream.Position = dataPos;
			_this.BaseStream.Read(dataBytes, 0, dataBytes.Length);
			var hash = hasher(dataBytes);
			_this.WriteByteArray(hash);
		}

		/// <summary>
		/// Uses the same read-back as WriteDataHashed and appends the signer's output as the
		/// length-prefixed trailer that ReadDataSigned checks.
		/// </summary>
		public static void WriteDataSigned(this BinaryWriter _this, Action<BinaryWriter> dataWriter, Func<byte[], byte[]> signer) {
			var dataPos = _this.BaseStream.Position;
			dataWriter.Invoke(_this);//write data
			byte[] dataBytes = new byte[_this.BaseStream.Position - dataPos];
			_this.BaseStream.Position = dataPos;
			_this.BaseStream.Read(dataBytes, 0, dataBytes.Length);
			var signature = signer(dataBytes);
			_this.WriteByteArray(signature);
		}

		public static void WriteIBinaryDataList<T>(this BinaryWriter _this, List<T> data) where T : IBinaryData, new() {
			_this.Write(data.Count);
			foreach(var item in data) {
				// Binds to Write(IBinaryData) with canBeNull false, so items get no null flag.
				_this.Write(item);
			}
		}

		public static void Write(this BinaryWriter _this, List<string> list) {
			_this.Write(list.Count);
			foreach(var value in list) {
				_this.Write(value);
			}
		}

		/// <summary>
		/// The primitive list writers use BinaryWriter's fixed-size overload for each element,
		/// matching the typed list readers.
		/// </summary>
		public static void Write(this BinaryWriter _this, List<int> data) {
			int count = data.Count;
			_this.Write(count);
			foreach(var value in data) {
				_this.Write(value);
			}
		}

		public static void Write(this BinaryWriter _this, List<long> list) {
			int count = list.Count;
			_this.Write(count);
			for(int i = 0; i < count; i++) {
				_this.Write(list[i]);
			}
		}

		public static void Write(this BinaryWriter _this, List<float> data) {
			int count = data.Count;
			_this.Write(count);
			foreach(var value in data) {
				_this.Write(value);
			}
		}

		public static void Write(this BinaryWriter _this, List<ushort> list) {
			int count = list.Count;
			_this.Write(count);
			for(int i = 0; i < count; i++) {
				_this.Write(list[i]);
			}
		}

		public static void Write(this BinaryWriter _this, List<uint> list) {
			int count = list.Count;
			_this.Write(count);
			for(int i = 0; i < count; i++) {
				_this.Write(list[i]);
			}
		}

		public static void Write(this BinaryWriter _this, List<ulong> list) {
			int count = list.Count;
			_this.Write(count);
			for(int i = 0; i < count; i++) {
				_this.Write(list[i]);
			}
		}

		public static void WriteIBinaryDataDictionary<T>(this BinaryWriter _this, SMDictionary<int, T> data) where T : IBinaryData, new() {
			_this.Write(data.Count);
			foreach(var item in data) {
				// Each pair is the Int32 key followed by the value through Write(IBinaryData),
				// with no null flag.
				_this.Write(item.Key);
				_this.Write(item.Value);
			}
		}

		public static void Write(this BinaryWriter _this, List<decimal> list) {
			int count = list.Count;
			_this.Write(count);
			for(int i = 0; i < count; i++) {
				_this.Write(list[i]);
			}
		}

		public static void Write(this BinaryWriter _this, DateTime obj) {
			// ToBinary keeps the Kind so that ReadDateTime can restore it.
			_this.Write(obj.ToBinary());
		}

		public static void Write(this BinaryWriter _this, IPAddress obj) {
			// The length prefix is 4 for IPv4 and 16 for IPv6.
			_this.WriteByteArray(obj.GetAddressBytes());
		}

		public static void Write(this BinaryWriter _this, List<IPAddress> list) {
			_this.Write(list.Count);
			foreach(var item in list) {
				_this.Write(item);
			}
		}

		public static void Write<TKey, TValue>(this BinaryWriter _this, IDictionary<TKey, TValue> dictionary,
		Action<BinaryWriter, TKey> keyWriter,
		Action<BinaryWriter, TValue> valueWriter) {
			_this.Write(dictionary.Count);
			foreach(var item in dictionary) {
				keyWriter.Invoke(_this, item.Key);
				valueWriter.Invoke(_this, item.Value);
			}
		}

		public static void Write<T>(this BinaryWriter _this, ICollection<T> list, Action<BinaryWriter, T> writer) {
			_this.Write(list.Count);
			foreach(var item in list) {
				writer.Invoke(_this, item);
			}
		}

		public static void WriteObject(this BinaryWriter _this, object obj, bool canBeNull = false) {
			// Here the flag means a value follows, the reverse of Write(IBinaryData). Without
			// canBeNull, a null obj throws ArgumentNullException before any byte is written.
			if(canBeNull) {
				bool hasValue = obj != null;
				_this.Write(hasValue);
				if(!hasValue) return;
			} else {
				if(obj == null) {
					throw new ArgumentNullException("obj");
				}
			}

			// The formatter writes to BaseStream directly, not through this writer.
			BinaryFormatter.Serialize(_this.BaseStream, obj);
		}

		public static void WriteNullable(this BinaryWriter _this, int? value) {
			// A false flag means no value; a true flag is followed by the value, and
			// ReadNullableInt32 mirrors this.
			if(!value.HasValue) {
				_this.Write(false);
			} else {
				_this.Write(true);
				_this.Write(value.Value);
			}
		}

		public static void WriteNullable(this BinaryWriter _this, long? value) {
			if(!value.HasValue) {
				_this.Write(false);
			} else {
				_this.Write(true);
				_this.Write(value.Value);
			}
		}

		public static void WriteNullable(this BinaryWriter _this, string value) {
			if(value == null) {
				_this.Write(false);
			} else {
				_this.Write(true);
				_this.Write(value);
			}
		}
	}
}
