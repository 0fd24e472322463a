/*
 * Plays every level to its end and checks the final popup, coins, saved unlocks and the replay
 * path. Kitchen.Cook and Kitchen.Serve drive the whole sandwich and both customers, so each
 * level's flow runs in full before Next or Re is pressed. PlayerPrefs carries the results that
 * later scenes read.
 */
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Example.Player;

namespace Tests
{
    /// <summary>Level end (Re, Next, AddCount, TotalCoins), reached by playing each level through.</summary>
    public class LevelEndTests
    {
        /// <summary>
        /// Every key that Next may set. Each level must set only its own key, and level 10 none.
        /// </summary>
        static readonly string[] UnlockKeys = { "Lock1", "Lock2", "4", "5", "6", "7", "8", "9", "10" };

        [Theory]
        [InlineData(1, "Lock1")]
        [InlineData(2, "Lock2")]
        [InlineData(3, "4")]
        [InlineData(4, "5")]
        [InlineData(5, "6")]
        [InlineData(6, "7")]
        [InlineData(7, "8")]
        [InlineData(8, "9")]
        [InlineData(9, "10")]
        [InlineData(10, null)]
        public void Each_level_plays_through_its_sandwich_and_customers_and_Next_saves_its_unlock_key(int level, string key)
        {
            Game.Level(level).SendMessage("chr");
            Wait(1f);
            Kitchen.Cook(level);
            // Cooking must leave no sauce bottle in the scene.
            for (int bottle = 1; bottle <= 4; bottle++) Assert.Null(Game.Find("Bottle" + bottle));
            Kitchen.Serve("the customer at the counter", Kitchen.Counter());
            Wait(2.5f);
            Kitchen.Serve("the main customer", Kitchen.MainCustomer(level));
            Wait(2f);

            Assert.Equal(Vector3.one, Game.Find("PopUpFinal").transform.localScale);
            // No customer was sent away: all three stars show.
            Assert.Equal(1f, Game.Find("PopUpFinal").transform.GetChild(2).GetChild(0).localScale.x);
            // 25 coins: 5 from the counter customer plus 20 from the main customer.
            Assert.Equal(25, PlayerPrefs.GetInt("Coins"));
            Assert.Equal("25", Game.Find("Coins").GetComponent<Text>().text);
            Tap(Game.Find("NextButton"));
            Wait(1.5f);
            // Next leads to scene "23" within 1.5 s.
            Assert.Equal("23", Application.loadedLevelName);
            foreach (var unlock in UnlockKeys)
                Assert.Equal(unlock == key ? 1 : 0, PlayerPrefs.GetInt(unlock));
        }

        [Theory]
        [InlineData(1, "12")]
        [InlineData(2, "13")]
        [InlineData(3, "15")]
        public void Re_replays_the_level_through_its_replay_scene(int level, string scene)
        {
            // Re shows LoadingScene on the next frame and, about a second later, the level's
            // replay scene with its kitchen script. CheckLevelNo is kept.
            Game.Level(level).SendMessage("Re");
            Frame();
            Assert.Equal("LoadingScene", Application.loadedLevelName);
            Wait(1.1f);
            Assert.Equal(scene, Application.loadedLevelName);
            Assert.NotNull(Kitchen.Script(level));
            Assert.Equal(level, GameManager.Instance.CheckLevelNo);
        }

        [Fact]
        public void The_coins_text_shows_the_saved_coins()
        {
            Game.Open("1");
            // Coins and CheckLevelNo are set before scene 5 loads; two frames let it show the
            // saved value.
            PlayerPrefs.SetInt("Coins", 40);
            GameManager.Instance.CheckLevelNo = 4;
            Application.LoadLevel(5);
            Frame();
            Frame();
            Assert.Equal("40", Game.Find("Coins").GetComponent<Text>().text);
        }
    }
}
