/*
 * Tests the marked-member serializers. SaveData marks fields and one property with SerializeField,
 * leaves one field unmarked, and covers string, int, long, byte enum, DateTime, list, dictionary
 * and struct members. Sample builds one fixed object, and AssertSame compares every marked member
 * and expects the unmarked one to come back as zero. The JSON tests cover a renamed key, enums
 * written as names, members missing from the input, decimals and two threads building the same
 * type's plan; the binary and file tests cover round trips, null members, the recorded type and
 * format, and a rejected header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BRITEVEX.Core;
using BRITEVEX.Core.Serialization;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Core
{
    public enum SaveSlot : byte { First, Second, Third }

    public class SaveData
    {
        [SerializeField("name")] public string Name;
        [SerializeField] public int Level;
        [SerializeField] public long Coins;
        [SerializeField] public SaveSlot Slot;
        [SerializeField] public DateTime Created;
        [SerializeField] public List<int> Scores = new List<int>();
        [SerializeField] public Dictionary<string, float> Stats = new Dictionary<string, float>();
        [SerializeField] public Vector2i Cell;
        [SerializeField] public int Rank { get; set; }
        public int NotSaved;

        public static SaveData Sample()
        {
            // Coins at 1 << 40 needs more than 32 bits, and the negative Y checks signed struct
            // values.
            var data = new SaveData { Name = "hero", Level = 12, Coins = 1L << 40, Slot = SaveSlot.Third, Created = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Utc), Cell = new Vector2i(3, -4), Rank = 2, NotSaved = 5 };
            data.Scores.AddRange(new[] { 5, 6 });
            data.Stats["hp"] = 0.5f;
            return data;
        }

        public static void AssertSame(SaveData expected, SaveData actual)
        {
            Assert.Equal(expected.Name, actual.Name);
            Assert.Equal(expected.Level, actual.Level);
            Assert.Equal(expected.Coins, actual.Coins);
            Assert.Equal(expected.Slot, actual.Slot);
            Assert.Equal(expected.Created, actual.Created);
            Assert.Equal(expected.Scores, actual.Scores);
            Assert.Equal(expected.Stats, actual.Stats);
            Assert.Equal((expected.Cell.X, expected.Cell.Y), (actual.Cell.X, actual.Cell.Y));
            Assert.Equal(expected.Rank, actual.Rank);
            Assert.Equal(0, actual.NotSaved);
        }
    }

    public class Point { [SerializeField] public Vector2f Pos; [SerializeField] public Vector3f Dir; [SerializeField] public decimal Price; }

    /// <summary>Holds the building of its member's plan until the test lets it go.</summary>
    public class HeldField : SerializeField
    {
        public static readonly ManualResetEventSlim Building = new ManualResetEventSlim(), Release = new ManualResetEventSlim();
        /// <summary>
        /// The constructor runs when the attribute is read during plan building: it signals
        /// Building and then blocks for up to 5 s until Release is set.
        /// </summary>
        public HeldField() { Building.Set(); Release.Wait(5000); }
    }

    public class HeldData { [HeldField] public int Value; }

    public class SerializationTests
    {
        [Fact]
        public void JsonSerializatorRoundTripsMarkedMembersIntoAFreshObject()
        {
            var json = Singleton<JsonSerializator>.Instance.Serialize(SaveData.Sample());

            Assert.Contains("\"name\":\"hero\"", json);
            Assert.Contains("\"Slot\":\"Third\"", json);
            Assert.DoesNotContain("NotSaved", json);
            var back = (SaveData)Singleton<JsonSerializator>.Instance.Deserialize(new SaveData(), json);
            SaveData.AssertSame(SaveData.Sample(), back);
        }

        [Fact]
        public void JsonPlanBeingBuiltOnAnotherThreadIsWaitedFor()
        {
            // The first thread stalls inside HeldData's plan; Join(300) gives the second thread
            // time to reach the same type before the plan is released.
            var first = new Thread(() => Singleton<JsonSerializator>.Instance.Serialize(new HeldData { Value = 1 }));
            first.Start();
            Assert.True(HeldField.Building.Wait(5000));
            string json = null;
            var second = new Thread(() => json = Singleton<JsonSerializator>.Instance.Serialize(new HeldData { Value = 7 }));
            second.Start();
            second.Join(300);
            HeldField.Release.Set();
            first.Join();
            second.Join();

            // The second thread still gets its own value serialized with the finished plan.
            Assert.Equal("{\"Value\":7}", json);
        }

        [Fact]
        public void JsonKeepsMissingKeysAndReadsStructsAndDecimals()
        {
            var target = new SaveData { Level = 3, Name = "old", Scores = null };
            Singleton<JsonSerializator>.Instance.Deserialize(target, "{\"name\":\"new\",\"Scores\":[1]}");
            // Level is absent from the JSON and keeps 3, and the null Scores is filled with [1].
            Assert.Equal(("new", 3), (target.Name, target.Level));
            Assert.Equal(new[] { 1 }, target.Scores);

            var point = new Point { Pos = new Vector2f { X = 1.5f, Y = -2 }, Dir = new Vector3f { Z = 1 }, Price = 1.10m };
            var json = Singleton<JsonSerializator>.Instance.Serialize(point);
            // The decimal is written as a string that keeps its trailing zero.
            Assert.Contains("\"Price\":\"1.10\"", json);
            var back = (Point)Singleton<JsonSerializator>.Instance.Deserialize(new Point(), json);
            Assert.Equal((1.5f, -2f, 1f, 1.10m), (back.Pos.X, back.Pos.Y, back.Dir.Z, back.Price));
        }

        [Fact]
        public void BinarySerializatorRoundTripsLongByteEnumAndNullMembers()
        {
            var stream = new MemoryStream();
            Singleton<BinarySerializator>.Instance.Serialize(SaveData.Sample(), stream);

            var back = (SaveData)Singleton<BinarySerializator>.Instance.Deserialize(new SaveData { Scores = null }, new MemoryStream(stream.ToArray()));
            SaveData.AssertSame(SaveData.Sample(), back);

            stream = new MemoryStream();
            Singleton<BinarySerializator>.Instance.Serialize(new SaveData { Scores = null }, stream);
            back = (SaveData)Singleton<BinarySerializator>.Instance.Deserialize(new SaveData(), new MemoryStream(stream.ToArray()));
            // A null string reads back as empty, and the null list comes back as an empty list.
            Assert.Equal(("", 0), (back.Name, back.Scores.Count));
        }

        [Theory]
        [InlineData(FileSerializator.SerializatorType.Json)]
        [InlineData(FileSerializator.SerializatorType.Binary)]
        public void FileSerializatorRecordsTypeAndFormat(FileSerializator.SerializatorType format)
        {
            var path = Path.Combine(Path.GetTempPath(), "core-ser-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var file = File.Create(path)) { FileSerializator.Serialize(SaveData.Sample(), file, format); }

                using (var file = File.OpenRead(path)) { SaveData.AssertSame(SaveData.Sample(), (SaveData)FileSerializator.Deserialize(file)); }
                // With a Point target, data recorded as SaveData gives null.
                using (var file = File.OpenRead(path)) { Assert.Null(FileSerializator.Deserialize(file, new Point())); }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void FileSerializatorRejectsForeignHeader()
        {
            // Eight bytes that don't form a valid header give null rather than an exception.
            Assert.Null(FileSerializator.Deserialize(new MemoryStream(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 })));
        }
    }
}
