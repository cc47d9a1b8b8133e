/*
 * Exercises the two PlayerPrefs-backed stores through their public calls. The first is a
 * key-prefixed storage whose values a second, unprefixed PlayerPrefsStorage reads back under the
 * joined key. The second is a binary storage whose values a fresh instance sees only after Save
 * and Load. The second test checks that large binary data is kept under numbered keys and that a
 * later, shorter save leaves none of the old pieces.
 */
using System.Linq;
using BRITEVEX.Core.Unity;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class PlayerPrefsStorageTests : EngineTestBase
    {
        [Fact]
        public void PrefixedStorageAndBinaryStorageKeepTheirValuesInPlayerPrefs()
        {
            // With the prefix "ui", the key "Volume" is expected under "uiVolume" and not under
            // the bare key.
            var settings = new PlayerPrefsStorage("ui");
            settings.SetFloat("Volume", 0.5f);
            settings.SetBool("Mute", true);
            settings.Save();
            var prefs = new PlayerPrefsStorage();
            Assert.Equal(0.5f, prefs.GetFloat("uiVolume"));
            // The bool true is expected back as the int 1 when read through the unprefixed store.
            Assert.Equal(1, prefs.GetInt("uiMute"));
            Assert.False(prefs.HasKey("Volume"));
            Assert.True(settings.GetBool("Mute"));

            var save = new BinaryStoragePlayerPrefs("save");
            // Before the first Save, IsAvailable is expected to return false.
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
            // The fixed seed 1 makes this 400000-character string of random lowercase letters the
            // same on every run.
            var big = new string(Enumerable.Range(0, 400000).Select(i => (char)('a' + random.Next(26))).ToArray());
            var save = new BinaryStoragePlayerPrefs("save");
            save.SetString("big", big);
            save.Save();
            var prefs = new PlayerPrefsStorage();
            // Data this large is expected under numbered keys such as "save_1", not under the
            // plain key.
            Assert.False(prefs.HasKey("save"));
            Assert.True(prefs.HasKey("save_1"));

            var loaded = new BinaryStoragePlayerPrefs("save");
            Assert.True(loaded.Load());
            Assert.Equal(big, loaded.GetString("big"));

            save.SetString("big", "small");
            save.Save();
            // After only "small" is saved, no "save_0" piece may remain from the larger save.
            Assert.False(prefs.HasKey("save_0"));
            loaded = new BinaryStoragePlayerPrefs("save");
            loaded.Load();
            Assert.Equal("small", loaded.GetString("big"));
        }
    }
}
