/*
 * Exercises the persistence layer: a key/value store kept in a main file plus a backup copy, the
 * BinaryWriter and BinaryReader extension methods that serialize typed values, and a hash-guarded
 * write and read pair. Each test gets its own temporary directory, which the constructor creates
 * and Dispose deletes recursively, so no test sees another test's files. Data is always written
 * first and then read back, either through a second store instance or a rewound stream. The reader
 * test also checks that the reads consume exactly the bytes that were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using BRITEVEX.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Core
{
    public class StorageTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form (32 hex digits, no dashes) makes the directory unique to this test
        /// instance, and xUnit builds a new instance for each test.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "core-store-" + Guid.NewGuid().ToString("N"));

        public StorageTests() { Directory.CreateDirectory(m_dir); }

        /// <summary>
        /// The recursive delete also removes the backup file and any copies a test wrote.
        /// </summary>
        public void Dispose() { Directory.Delete(m_dir, true); }

        [Fact]
        public void FileStorageSavesBothCopiesAndLoadsFromBackupWhenMainIsGone()
        {
            var path = Path.Combine(m_dir, "prefs.bin");
            IStorage storage = new BinaryStorageFile(path);
            // Before any save or load the store reports that it is unavailable, and Clear later
            // returns it to that state.
            Assert.False(storage.IsAvailable());
            storage.SetInt("player.level", 7);
            storage.SetFloat("player.speed", 2.5f);
            // The non-ASCII character checks that strings survive the binary encoding.
            storage.SetString("player.name", "Aé");
            storage.SetBool("sound", true);
            Assert.True(storage.Save());
            // The backup sits beside the main file with "back" appended to the full name, so
            // prefs.bin gets prefs.binback.
            Assert.True(File.Exists(path) && File.Exists(path + "back"));

            // With the main file removed, Load on a fresh instance must fall back to the backup,
            // so a successful load shows that the backup holds the same data.
            File.Delete(path);
            IStorage loaded = new BinaryStorageFile(path);
            Assert.True(loaded.Load());
            Assert.Equal(7, loaded.GetInt("player.level"));
            Assert.Equal(2.5f, loaded.GetFloat("player.speed"));
            Assert.Equal("Aé", loaded.GetString("player.name"));
            Assert.True(loaded.GetBool("sound"));

            // Clear empties the keys and also resets availability.
            loaded.Clear();
            Assert.False(loaded.IsAvailable());
            Assert.False(loaded.HasKey("sound"));
        }

        [Fact]
        public void StorageKeysFilterDefaultAndDelete()
        {
            var storage = new BinaryStorageFile(Path.Combine(m_dir, "keys.bin"));
            storage.SetInt("a.x", 1);
            storage.SetInt("a.y", 2);
            storage.SetInt("b.x", 3);
            storage.SetString("a.s", "s");

            // GetAllInt filters both by key prefix and by value type: "a.s" is left out because it
            // holds a string, and "b.x" fails the prefix. Sorting the keys removes any dependence
            // on dictionary order.
            Assert.Equal(new[] { "a.x", "a.y" }, storage.GetAllInt("a.").Keys.OrderBy(k => k));
            // A missing key returns the supplied default instead of throwing.
            Assert.Equal(9, storage.GetInt("missing", 9));
            storage.DeleteKey("a.x");
            Assert.False(storage.HasKey("a.x"));

            var copy = new BinaryStorageFile(Path.Combine(m_dir, "copy.bin"));
            // GetAsByteArray and Load(byte[]) round-trip the whole store in memory without
            // touching copy.bin, and the deleted key stays deleted.
            Assert.True(copy.Load(storage.GetAsByteArray()));
            Assert.Equal(3, copy.GetInt("b.x"));
            Assert.Equal("s", copy.GetString("a.s"));
            Assert.False(copy.HasKey("a.x"));
        }

        [Fact]
        public void WriterAndReaderExtensionsRoundTripTypedValues()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // The reads below follow these writes one for one. A read taken out of order would
            // misinterpret every byte after it.
            writer.Write(new Vector3f { X = 1, Y = -2, Z = 3.5f });
            writer.Write(new Vector2i(4, -5));
            // long.MaxValue and -1 check both extremes of the 64-bit range.
            writer.Write(new List<long> { long.MaxValue, -1 });
            // An empty string element must come back as an empty string, not be dropped.
            writer.Write(new List<string> { "a", "" });
            writer.WriteByteArray(new byte[] { 9, 8, 7 });
            // A null and a non-null nullable are written here. On the read side, the first returns
            // null and the second returns 42.
            writer.WriteNullable((int?)null);
            writer.WriteNullable((long?)42);
            writer.WriteNullable((string)null);
            writer.Write(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc));
            writer.Write(IPAddress.Parse("127.0.0.1"));
            // The true flag allows a null IBinaryData to be written, and the matching
            // ReadIBinaryData(true) returns null for it.
            writer.Write((IBinaryData)null, true);
            writer.Write(new DateTimePeriod(new DateTime(2020, 1, 1), new DateTime(2021, 1, 1)));
            // Keys and values are written by caller-supplied delegates, so ReadDictionary must be
            // given readers for the same types in the same order.
            writer.Write(new Dictionary<int, string> { { 1, "x" }, { 2, "y" } }, (w, k) => w.Write(k), (w, v) => w.Write(v));
            // The true argument here pairs with ReadObject(out obj, true) below.
            writer.WriteObject(new SMList<int> { 7, 8 }, true);
            writer.Flush();

            stream.Position = 0;
            var reader = new BinaryReader(stream);
            var v3 = reader.ReadVector3f();
            Assert.Equal((1f, -2f, 3.5f), (v3.X, v3.Y, v3.Z));
            var v2 = reader.ReadVector2i();
            Assert.Equal((4, -5), (v2.X, v2.Y));
            // The reader fills the list it is given, here a new SMList, and returns it for the
            // comparison.
            Assert.Equal(new long[] { long.MaxValue, -1 }, reader.ReadInt64List(new SMList<long>()));
            Assert.Equal(new[] { "a", "" }, reader.ReadStringList(new SMList<string>()));
            Assert.Equal(new byte[] { 9, 8, 7 }, reader.ReadByteArray());
            Assert.Null(reader.ReadNullableInt32());
            Assert.Equal(42L, reader.ReadNullableInt64());
            Assert.Null(reader.ReadNullableString());
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), reader.ReadDateTime());
            Assert.Equal(IPAddress.Parse("127.0.0.1"), reader.ReadIPAddress());
            Assert.Null(reader.ReadIBinaryData<DateTimePeriod>(true));
            var period = reader.ReadIBinaryData<DateTimePeriod>();
            Assert.Equal(new DateTime(2021, 1, 1), period.Finish);
            var dict = new Dictionary<int, string>();
            reader.ReadDictionary(dict, r => r.ReadInt32(), r => r.ReadString());
            Assert.Equal("y", dict[2]);
            object obj;
            Assert.True(reader.ReadObject(out obj, true));
            Assert.Equal(new[] { 7, 8 }, (SMList<int>)obj);
            // Position equal to Length shows that every write was read back and no bytes were left
            // over.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void DictionaryWrittenAsObjectReadsBack()
        {
            var stream = new MemoryStream();
            // The dictionary is written as an untyped object, and ReadObject rebuilds an
            // SMDictionary with the same entries.
            new BinaryWriter(stream).WriteObject(new SMDictionary<string, int> { { "a", 1 }, { "b", 2 } });

            stream.Position = 0;
            object obj;
            Assert.True(new BinaryReader(stream).ReadObject(out obj));
            Assert.Equal(2, ((SMDictionary<string, int>)obj)["b"]);

            // A type that is neither the library's own nor a primitive or collection of them is refused.
            stream = new MemoryStream();
            new BinaryWriter(stream).WriteObject(new Version(1, 2));
            stream.Position = 0;
            // Refusal shows up as a false return, not as an exception.
            Assert.False(new BinaryReader(stream).ReadObject(out obj));
        }

        [Fact]
        public void HashedDataFailsCheckWhenBytesChange()
        {
            // The same hash function must be passed to both WriteDataHashed and ReadDataHashed.
            Func<byte[], byte[]> hasher = d => System.Security.Cryptography.SHA256.HashData(d);
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.WriteDataHashed(w => { w.Write(12345); w.Write("payload"); }, hasher);

            stream.Position = 0;
            Assert.True(new BinaryReader(stream).ReadDataHashed(r => { r.ReadInt32(); r.ReadString(); }, hasher));
            // Flipping one bit of the second byte of the written data is enough to make the stored
            // hash stop matching.
            stream.GetBuffer()[1] ^= 1;
            stream.Position = 0;
            Assert.False(new BinaryReader(stream).ReadDataHashed(r => { r.ReadInt32(); r.ReadString(); }, hasher));
        }
    }
}
