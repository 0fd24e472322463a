/*
 * Checks the level selection scene: its lock rules, level buttons and rewarded-video unlocks.
 * Unlocks live in PlayerPrefs: Lock1 and Lock2 for levels 2 and 3, and the level number's own key
 * for the video levels. Tests set a key and then Reload, so the scene reads it again on start.
 * Test hooks on the AdMob and Unity Ads classes make a video ready, finished, skipped or failed on
 * demand.
 */
using GoogleMobileAds.Api;
using ralsanix;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Example.Player;

namespace Tests
{
    /// <summary>The level selection (SelectionScript) and its rewarded-video buttons (ElneRex_Rewarded_tk2d).</summary>
    public class SelectionTests
    {
        /// <summary>
        /// Reloads scene "1" and waits two frames so start-up code has applied PlayerPrefs.
        /// </summary>
        static void Reload()
        {
            Application.LoadLevel("1");
            Frame();
            Frame();
        }

        /// <summary>
        /// Unlocked means clickable and untinted. Colors are compared as text, so tiny float
        /// differences in the channels don't count.
        /// </summary>
        static bool Unlocked(string button)
        {
            var go = Game.Find(button);
            return go.GetComponent<tk2dButton>().enabled && go.GetComponent<BoxCollider>().enabled
                && go.GetComponent<SpriteRenderer>().color.ToString() == Color.white.ToString();
        }

        [Fact]
        public void Level_selection_shows_its_banner_lowers_the_music_and_unlocks_2_and_3_from_Lock1_and_Lock2()
        {
            Game.Open("1");
            // Here the banner sits bottom-left and the music is lowered to 0.3.
            Assert.Equal(AdPosition.BottomLeft, elnerex.bannerView.Position);
            Assert.Equal(0.3f, Game.Find("BGS").GetComponent<AudioSource>().volume);
            // While locked, button "2" does nothing: the scene is still "1" after 1.5 s.
            Tap(Game.Find("2"));
            Wait(1.5f);
            Assert.Equal("1", Application.loadedLevelName);
            Assert.NotNull(Game.Find("Lock2"));

            // Lock2 opens level 3 only: Lock3 is removed and "3" becomes clickable, while "2"
            // stays locked until Lock1.
            PlayerPrefs.SetInt("Lock2", 1);
            Reload();
            Assert.Null(Game.Find("Lock3"));
            Assert.True(Game.Find("3").GetComponent<tk2dButton>().enabled);
            Assert.NotNull(Game.Find("Lock2"));
            Assert.False(Game.Find("2").GetComponent<tk2dButton>().enabled);

            PlayerPrefs.SetInt("Lock1", 1);
            Reload();
            Assert.Null(Game.Find("Lock2"));
            Tap(Game.Find("2"));
            Wait(1.1f);
            // Level 2 loads scene "3": level n is scene n + 1.
            Assert.Equal("3", Application.loadedLevelName);
            Assert.Equal(2, GameManager.Instance.CheckLevelNo);
        }

        [Fact]
        public void Btn_loads_level_n_at_scene_n_plus_1_a_value_with_no_level_loads_nothing_and_Escape_loads_scene_1()
        {
            Game.Open("1");
            var selection = Game.Find("SelectionScript");
            // For 11 the level number is stored but no scene loads, so the same selection object
            // is still there.
            selection.SendMessage("Btn", 11);
            Wait(1.5f);
            Assert.Equal(11, GameManager.Instance.CheckLevelNo);
            Assert.Same(selection, Game.Find("SelectionScript"));

            Press(KeyCode.Escape);
            // Escape reloads scene "1"; the old selection object is gone with the old scene.
            Assert.Equal("1", Application.loadedLevelName);
            Assert.Null(selection.GetComponent<SelectionScript>());

            // Btn 3 goes through LoadingScene to scene "4".
            Game.Find("SelectionScript").SendMessage("Btn", 3);
            Frame();
            Assert.Equal("LoadingScene", Application.loadedLevelName);
            Wait(1.1f);
            Assert.Equal("4", Application.loadedLevelName);
            Assert.Equal(3, GameManager.Instance.CheckLevelNo);
        }

        [Fact]
        public void With_no_video_a_locked_level_is_dark_with_a_lock_and_a_tap_plays_the_popup()
        {
            Game.Open("1");
            var button = Game.Find("4");
            var rewarded = button.GetComponent<ElneRex_Rewarded_tk2d>();
            // With no video ready, a locked button is tinted (60, 50, 50) out of 255 and its video
            // icon shows the lock sprite.
            Assert.Equal(new Color(60f / 255f, 50f / 255f, 50f / 255f, 1f).ToString(), button.GetComponent<SpriteRenderer>().color.ToString());
            Assert.Same(rewarded.lockIcon, rewarded.videoIcon.GetComponent<SpriteRenderer>().sprite);
            // Tapping only plays the RewardedPop animation; the scene and the saved key stay
            // unchanged.
            Tap(button);
            Wait(1.5f);
            Assert.True(Game.Find("RewardedPopUp").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("RewardedPop"));
            Assert.Equal("1", Application.loadedLevelName);
            Assert.Equal(0, PlayerPrefs.GetInt("4"));
        }

        [Fact]
        public void A_shown_AdMob_video_unlocks_at_once_and_the_next_tap_loads_the_level()
        {
            Game.Open("1");
            // With an AdMob video loaded, a tap shows it and rewards at once: key "5" is saved,
            // the button unlocked, its video icon destroyed and the ad used up.
            RewardBasedVideoAd.Instance.LoadForTest();
            Frame();
            Tap(Game.Find("5"));
            Assert.Equal(1, PlayerPrefs.GetInt("5"));
            Assert.True(Unlocked("5"));
            Assert.Null(Game.Find("VideoIcon5"));
            Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
            Tap(Game.Find("5"));
            Wait(1.1f);
            Assert.Equal("6", Application.loadedLevelName);
        }

        [Fact]
        public void A_Unity_Ads_video_unlocks_only_when_it_finishes()
        {
            Game.Open("1");
            // A ready Unity Ads video leaves the button white. A skipped or failed showing saves
            // nothing and keeps the rewarded component; only Finished unlocks.
            foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
            {
                Advertisement.ReadyForTest(result);
                Frame();
                Assert.Equal(Color.white.ToString(), Game.Find("6").GetComponent<SpriteRenderer>().color.ToString());
                Tap(Game.Find("6"));
                Assert.Equal(0, PlayerPrefs.GetInt("6"));
                Assert.NotNull(Game.Find("6").GetComponent<ElneRex_Rewarded_tk2d>());
            }
            Advertisement.ReadyForTest(ShowResult.Finished);
            Frame();
            Tap(Game.Find("6"));
            Assert.Equal(1, PlayerPrefs.GetInt("6"));
            Assert.True(Unlocked("6"));
        }

        [Fact]
        public void A_saved_unlock_opens_the_level_on_Start()
        {
            Game.Open("1");
            // On start, a saved key unlocks "7" and removes its rewarded component and video icon,
            // while "8" keeps its own.
            PlayerPrefs.SetInt("7", 1);
            Reload();
            Assert.True(Unlocked("7"));
            Assert.Null(Game.Find("7").GetComponent<ElneRex_Rewarded_tk2d>());
            Assert.Null(Game.Find("VideoIcon7"));
            Assert.NotNull(Game.Find("8").GetComponent<ElneRex_Rewarded_tk2d>());
        }

        [Fact]
        public void A_failed_video_load_asks_again()
        {
            Game.Open("1");
            int requests = RewardBasedVideoAd.Instance.LoadRequests;
            // A single failed load must be followed by at least seven new load requests.
            RewardBasedVideoAd.Instance.FailLoadForTest("No fill");
            Assert.True(RewardBasedVideoAd.Instance.LoadRequests >= requests + 7);
        }
    }
}
