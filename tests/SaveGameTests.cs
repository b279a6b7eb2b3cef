/*
 * Checks that SaveGamePrefs stores an object as JSON in PlayerPrefs under its type's full name,
 * "_" and the save name, loads it back, and gives a new object for a name never saved.
 */
using Dorlavio.Common.SaveGame;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SaveGameTests
    {
        public class Progress
        {
            public int Level = 1;
            public string Hero;
        }

        [Fact]
        public void SaveGameLoadsBackWhatWasSavedUnderItsNameAndNewForUnsaved()
        {
            SaveGamePrefs<Progress>.Save(new Progress { Level = 4, Hero = "Ada" }, "slot1");

            var loaded = SaveGamePrefs<Progress>.Load("slot1");
            Assert.Equal((4, "Ada"), (loaded.Level, loaded.Hero));
            Assert.Equal(4, JsonConvert.DeserializeObject<Progress>(PlayerPrefs.GetString(typeof(Progress).FullName + "_slot1")).Level);
            // slot2 was never saved, so field defaults return: Level 1, Hero null.
            Assert.Equal((1, null), (SaveGamePrefs<Progress>.Load("slot2").Level, SaveGamePrefs<Progress>.Load("slot2").Hero));
        }
    }
}
