/*
 * Walks the menu scenes with a simulated player: the first start, the main menu, its exit popup,
 * the back button, the loading screen and the ad banner. Engine records opened links and quit
 * requests so these can be asserted without leaving the app. LoadingScene.SceneNumber is the
 * shared value that decides which scene the loading screen opens next.
 */
using Example;
using GoogleMobileAds.Api;
using ralsanix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Example.Player;

namespace Tests
{
    /// <summary>The start, the main menu, its exit popup, the back button, the loading screen and the banner.</summary>
    public class MenuTests
    {
        [Fact]
        public void The_start_goes_from_the_main_menu_through_the_level_selection_to_level_1s_kitchen()
        {
            // Clearing PlayerPrefs gives a first run with no unlocks or coins.
            PlayerPrefs.DeleteAll();
            Scenes.Start();
            Tap(Game.Find("Play"));
            Tap(Game.Find("Go"));
            Wait(1.5f);
            // Play then Go reach the level selection, scene "1". Its button "1" opens scene "2"
            // with the Level1 kitchen.
            Assert.Equal("1", Application.loadedLevelName);
            Tap(Game.Find("1"));
            Wait(1.5f);
            Assert.Equal("2", Application.loadedLevelName);
            Assert.NotNull(Object.FindObjectOfType<Level1>());
            Assert.Equal(1, GameManager.Instance.CheckLevelNo);
        }

        [Fact]
        public void Main_menu_shows_the_banner_at_the_top_plays_the_music_and_its_buttons_work()
        {
            Game.Open("1");
            Application.LoadLevel("MainMenu");
            Frame();
            Frame();
            // The main menu puts the banner at the top and plays the music at full volume.
            Assert.Equal(AdPosition.Top, elnerex.bannerView.Position);
            var music = Game.Find("BGS").GetComponent<AudioSource>();
            Assert.Equal(1f, music.volume);
            Assert.True(music.isPlaying);

            var play = Game.Find("Play").transform;
            // Play's two child sprites stay off until it is tapped.
            Assert.False(play.GetChild(0).GetComponent<SpriteRenderer>().enabled);
            Tap(play.gameObject);
            Assert.True(play.GetChild(0).GetComponent<SpriteRenderer>().enabled);
            Assert.True(play.GetChild(1).GetComponent<SpriteRenderer>().enabled);

            Tap(Game.Find("Rate"));
            // Rate and More open the store link and the more-games link from Scenes.
            Assert.Equal(Scenes.StoreUrl, Engine.OpenedUrl);
            Tap(Game.Find("More"));
            Assert.Equal(Scenes.MoreUrl, Engine.OpenedUrl);

            // Go sets SceneNumber to 1 and switches to LoadingScene straight away.
            Tap(Game.Find("Go"));
            Assert.Equal("LoadingScene", Application.loadedLevelName);
            Assert.Equal(1, LoadingScene.SceneNumber);
        }

        [Fact]
        public void Escape_opens_the_exit_popup_whose_buttons_rate_close_and_quit()
        {
            Game.Open("MainMenu");
            var popup = Object.FindObjectOfType<ExitPopUp>();
            var bg = popup.ExitPopBg;
            Assert.False(bg.activeSelf);
            Press(KeyCode.Escape);
            // Escape shows the popup background and hides Play, Rate and More behind it.
            Assert.True(bg.activeSelf);
            Assert.False(popup.playOfMainPage.activeSelf || popup.rateOfMainPage.activeSelf || popup.moreFunOfMainPage.activeSelf);

            Tap(Game.Find("RateUs"));
            Assert.Equal(Scenes.StoreUrl, Engine.OpenedUrl);
            Tap(Game.Find("MoreFun"));
            Assert.Equal(Scenes.MoreUrl, Engine.OpenedUrl);

            Tap(Game.Find("No"));
            // No plays the click one-shot, sets the background back to white, hides it and shows
            // the three main-page buttons again.
            Assert.Same(popup.buttonClickSound, popup.buttonAudioSource.lastOneShot);
            Assert.Equal(Color.white.ToString(), bg.GetComponent<Image>().color.ToString());
            Assert.False(bg.activeSelf);
            Assert.True(popup.playOfMainPage.activeSelf && popup.rateOfMainPage.activeSelf && popup.moreFunOfMainPage.activeSelf);

            Press(KeyCode.Escape);
            Tap(Game.Find("Yes"));
            // Yes requests quit; Engine records the request.
            Assert.True(Engine.QuitRequested);
        }

        /// <summary>
        /// Opens scene "14" and gives a new Back_Button an exit panel at scale zero. One frame lets
        /// the component start before the test uses it.
        /// </summary>
        static Back_Button BackButton()
        {
            Game.Open("14");
            var exit = new GameObject("ExitPanel");
            exit.transform.localScale = Vector3.zero;
            var back = new GameObject("BackButton").AddComponent<Back_Button>();
            back.exit = exit;
            Frame();
            return back;
        }

        [Fact]
        public void Back_button_scales_the_exit_panel_up_on_Escape_and_rates()
        {
            var back = BackButton();
            Press(KeyCode.Escape);
            Wait(0.5f);
            // The panel grows over about a second: partly scaled at 0.5 s, fully at 1 s.
            Assert.InRange(back.exit.transform.localScale.x, 0.01f, 0.99f);
            Wait(0.5f);
            Assert.Equal(Vector3.one, back.exit.transform.localScale);
            back.Rate();
            // The store page of an app.
            Assert.StartsWith("https://play.google.com/store/apps/details?id=", Engine.OpenedUrl);
        }

        [Fact]
        public void Back_button_Later_and_laterA_go_through_the_loading_screen_after_a_second()
        {
            // Later keeps scene "14" at 0.9 s and switches to LoadingScene with SceneNumber 12 by
            // 1.1 s; laterA does the same with 14.
            BackButton().Later();
            Wait(0.9f);
            Assert.Equal("14", Application.loadedLevelName);
            Wait(0.2f);
            Assert.Equal("LoadingScene", Application.loadedLevelName);
            Assert.Equal(12, LoadingScene.SceneNumber);

            BackButton().laterA();
            Wait(1.1f);
            Assert.Equal("LoadingScene", Application.loadedLevelName);
            Assert.Equal(14, LoadingScene.SceneNumber);
        }

        [Fact]
        public void The_loading_screen_turns_its_indicator_and_loads_its_scene_after_a_second()
        {
            Game.Open("1");
            GameManager.Instance.CheckLevelNo = 4;
            LoadingScene.SceneNumber = 5;
            Application.LoadLevel("LoadingScene");
            Frame();
            var indicator = Game.Find("Indicator").transform;
            Wait(0.5f);
            // The indicator turns 90° in 0.5 s. Scene 5 loads between 0.9 s and 1.1 s, as
            // SceneNumber asked.
            Assert.Equal(90f, indicator.eulerAngles.z, 2);
            Wait(0.4f);
            Assert.Equal("LoadingScene", Application.loadedLevelName);
            Wait(0.2f);
            Assert.Equal("5", Application.loadedLevelName);
        }

        [Fact]
        public void ShowAddBanner_shows_the_banner_at_the_position_asked()
        {
            // Each BannerPosition maps to the matching AdPosition; BOTTOM maps to Bottom.
            elnerex.ShowAddBanner(elnerex.BannerPosition.Top);
            Assert.Equal(AdPosition.Top, elnerex.bannerView.Position);
            elnerex.ShowAddBanner(elnerex.BannerPosition.BottomLeft);
            Assert.Equal(AdPosition.BottomLeft, elnerex.bannerView.Position);
            elnerex.ShowAddBanner(elnerex.BannerPosition.BOTTOM);
            Assert.Equal(AdPosition.Bottom, elnerex.bannerView.Position);
        }
    }
}
