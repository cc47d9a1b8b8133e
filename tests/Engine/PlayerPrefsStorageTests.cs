using System.Linq;
using BRITEVEX.Core.Unity;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class PlayerPrefsStorageTests : EngineTestBase
    {
        [Fact]
        public void PrefixedStorageAndBinaryStorageKeepTheirValuesInPlayerPrefs()
        {
            var settings = new PlayerPrefsStorage("ui");
            settings.SetFloat("Volume", 0.5f);
            settings.SetBool("Mute", true);
            settings.Save();
            Assert.Equal(0.5f, PlayerPrefs.GetFloat("uiVolume"));
            Assert.Equal(1, PlayerPrefs.GetInt("uiMute"));
            Assert.False(PlayerPrefs.HasKey("Volume"));
            Assert.True(settings.GetBool("Mute"));

            var save = new BinaryStoragePlayerPrefs("save");
            Assert.False(save.IsAvailable());
            save.SetInt("coins", 42);
            save.SetString("name", "Bob");
            Assert.True(save.Save());

            var loaded = new BinaryStoragePlayerPrefs("save");
            Assert.True(loaded.Load());
            Assert.Equal(42, loaded.GetInt("coins"));
            Assert.Equal("Bob", loaded.GetString("name"));
        }

        [Fact]
        public void LargeDataIsSplitIntoPiecesAndAShorterSaveLeavesNoStalePiece()
        {
            var random = new System.Random(1);
            var big = new string(Enumerable.Range(0, 400000).Select(i => (char)('a' + random.Next(26))).ToArray());
            var save = new BinaryStoragePlayerPrefs("save");
            save.SetString("big", big);
            save.Save();
            Assert.False(PlayerPrefs.HasKey("save"));
            Assert.True(PlayerPrefs.HasKey("save_1"));

            var loaded = new BinaryStoragePlayerPrefs("save");
            Assert.True(loaded.Load());
            Assert.Equal(big, loaded.GetString("big"));

            save.SetString("big", "small");
            save.Save();
            Assert.False(PlayerPrefs.HasKey("save_0"));
            loaded = new BinaryStoragePlayerPrefs("save");
            loaded.Load();
            Assert.Equal("small", loaded.GetString("big"));
        }
    }
}
