using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Builds a MainMenuManager with its exit prompt and panel; each test chooses whether these
    /// start shown.
    /// </summary>
    MainMenuManager Menu(GameObject exit, GameObject panel)
    {
        var menu = Obj("MainMenu").AddComponent<MainMenuManager>();
        menu.ExitMenu = exit;
        menu.panelof = panel;
        return menu;
    }

    [Fact]
    public void MainMenuStartSetsUpAdsTimeAndFrameRate()
    {
        // Time starts stopped so the asserts show that the menu's Start sets it running.
        Time.timeScale = 0;
        var panel = Obj("Panel");
        Menu(Obj("Exit", active: false), panel);
        Frames(1);
        // Assert.False on the nullable consent passes only if false was actually stored, not if
        // consent was never set.
        Assert.False(HeyzapAds.gdprConsent);
        Assert.True(HeyzapAds.started);
        Assert.Contains(CBLocation.Default, CBExternal.cached);
        // The rewarded ad can only be available because the SDK was started first, since
        // HZIncentivizedAd.Fetch requires HeyzapAds.started.
        Assert.True(HZIncentivizedAd.IsAvailable());
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.True(panel.activeInHierarchy);
    }

    [Fact]
    public void MainMenuFrameHidesStoredPanelAndAsksBeforeExit()
    {
        // A stored OffPanel of 1 is expected to hide the panel on the first frame.
        PlayerPrefs.SetInt("OffPanel", 1);
        GameObject exit = Obj("Exit", active: false), panel = Obj("Panel");
        var menu = Menu(exit, panel);
        Frames(1);
        Assert.False(panel.activeInHierarchy);
        Assert.False(exit.activeInHierarchy);
        // Input.Hold marks Escape as pressed, and GetKeyDown reports it during the next frame
        // only, because EndFrame clears it. Releasing it afterwards leaves no key held.
        Input.Hold(KeyCode.Escape, true);
        Frames(1);
        Input.Hold(KeyCode.Escape, false);
        Assert.True(exit.activeInHierarchy);
        // The interstitial cached at the menu's start is expected to be shown by the Escape press,
        // and so removed from the cache.
        Assert.Empty(CBExternal.cached);
        // NoExit only hides the prompt; YesExit is what sets the quit request.
        menu.NoExit();
        Assert.False(exit.activeInHierarchy);
        Assert.False(Application.quitRequested);
        menu.YesExit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MainMenuLinksOpenSelectionAndStorePages()
    {
        var menu = Menu(Obj("Exit"), Obj("Panel"));
        menu.MoreGames();
        menu.Feedback();
        // The addresses are checked in call order, and only by their store path.
        Assert.Collection(Application.openedURLs,
            url => Assert.Contains("/store/apps/developer?id=", url),
            url => Assert.Contains("/store/apps/details?id=", url));
        menu.PlayGame();
        Assert.Equal("Selection", Application.loadedLevelName);
    }

    [Fact]
    public void CarSelectorStartsOnTruck1AndSwaps()
    {
        var selector = Obj("Selector").AddComponent<CarSelector>();
        GameObject truck1 = selector.Truck1 = Obj("Truck1", active: false), truck2 = selector.Truck2 = Obj("Truck2");
        // carSelected is set to 2 before the first frame, and Start is expected to reset it to 1
        // with only Truck1 shown.
        selector.carSelected = 2;
        Frames(1);
        Assert.True(truck1.activeInHierarchy && !truck2.activeInHierarchy && selector.carSelected == 1);
        selector.Truck2Select();
        Assert.True(!truck1.activeInHierarchy && truck2.activeInHierarchy && selector.carSelected == 2);
        selector.Truck1Select();
        Assert.True(truck1.activeInHierarchy && !truck2.activeInHierarchy && selector.carSelected == 1);
    }

    [Fact]
    public void ChosenVehicleIsCarriedIntoTheGameScene()
    {
        // handler is created before any scene load. LoadLevel destroys every object not kept, so
        // its object still being active after Game() loads Scene01 shows it was kept.
        var handler = Obj("DataHandler").AddComponent<DataHandler>();
        Frames(1);
        // Loads the game scene, lays out its trucks and jump buttons (all shown by default) and reports which show.
        string Game()
        {
            SceneManager.LoadScene("Scene01");
            var data = Obj("Data").AddComponent<DataImplementation>();
            var shown = new[] { data.Truck1 = Obj("Truck1"), data.jump1 = Obj("Jump1"), data.Truck2 = Obj("Truck2"), data.jump2 = Obj("Jump2") };
            Frames(1);
            return string.Concat(System.Array.ConvertAll(shown, o => o.activeInHierarchy ? "1" : "0"));
        }
        // The string holds one digit per object, in the order Truck1, jump1, Truck2, jump2. The
        // default choice shows the first truck and its jump button, choice 2 the second pair, and
        // choice 3 all four.
        Assert.Equal("1100", Game());
        Assert.True(handler.gameObject.activeInHierarchy);
        handler.selectCar(2);
        Assert.Equal("0011", Game());
        handler.selectCar(3);
        Assert.Equal("1111", Game());
    }

    Buy Shop(int score)
    {
        // Sets the saved score, then lays out the shop with Truck1 shown and Truck2 hidden.
        PlayerPrefs.SetInt("Score", score);
        var shop = Obj("Shop").AddComponent<Buy>();
        shop.Buybtn1 = Obj("Buybtn1");
        shop.Buybtn2 = Obj("Buybtn2");
        shop.Playbtn = Obj("Playbtn", active: false);
        shop.Playbtn1 = Obj("Playbtn1");
        shop.Bought = Obj("Bought", active: false);
        shop.NotBought = Obj("NotBought", active: false);
        shop.Truck1 = Obj("Truck1");
        shop.Truck2 = Obj("Truck2", active: false);
        shop.scoretext = Obj("Score").AddComponent<Text>();
        Frames(1);
        return shop;
    }

    [Fact]
    public void ShopTakes500CoinsOnlyWhenTheyAreThere()
    {
        var shop = Shop(700);
        // The score text carries a leading space; 700 becomes 200 after Buy1 takes 500.
        Assert.Equal(" 700", shop.scoretext.text);
        Assert.True(shop.Buybtn1.activeInHierarchy && !shop.Playbtn1.activeInHierarchy && shop.Playbtn.activeInHierarchy);
        shop.Buy1();
        Assert.Equal(1, PlayerPrefs.GetInt("Buy"));
        Assert.True(shop.Bought.activeInHierarchy);
        Assert.Equal(" 200", shop.scoretext.text);
        Assert.Equal(200, PlayerPrefs.GetInt("Score"));
        // With 200 left, Buy2 is expected to show NotBought and leave the score alone.
        shop.Buy2();
        Assert.True(shop.NotBought.activeInHierarchy);
        Assert.Equal(200, PlayerPrefs.GetInt("Score"));
        // Swapping the shown truck and running a frame should switch the buy button off and the
        // other play button on.
        shop.Truck1.SetActive(false);
        shop.Truck2.SetActive(true);
        Frames(1);
        Assert.True(!shop.Buybtn1.activeInHierarchy && shop.Playbtn1.activeInHierarchy && !shop.Playbtn.activeInHierarchy);
    }

    [Fact]
    public void ShopBuy2LeavesTheVehicleOwnedOnTheNextFrame()
    {
        // Exactly 500 is enough: Buy2 should store Buy as 1 and leave a score of 0; after a frame,
        // Playbtn1 shows in place of Buybtn1.
        var shop = Shop(500);
        shop.Buy2();
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Buy"));
        Assert.True(shop.Playbtn1.activeInHierarchy && !shop.Buybtn1.activeInHierarchy);
        Assert.Equal(" 0", shop.scoretext.text);
    }

    [Fact]
    public void ModeAndLevelMenusOpenTheirScenes()
    {
        var level = Obj("LevelLoad").AddComponent<LevelLoad>();
        var mode = Obj("plY").AddComponent<plYScript>();
        level.nextlevl();
        Assert.Equal("ModeSel", Application.loadedLevelName);
        level.Quit();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        mode.mode1();
        Assert.Equal("loadinglevel", Application.loadedLevelName);
        mode.mode2();
        Assert.Equal("loadingracing", Application.loadedLevelName);
        mode.bck();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingScenesGoOnToTheirGame()
    {
        // With no leveltoloadz stored, the loading script should go to Scene01, and with Scene03
        // stored, to that scene. Each new loader's Start runs on the frame after it is added.
        Obj("Loading").AddComponent<loadingscript>();
        Frames(1);
        Assert.Equal("Scene01", Application.loadedLevelName);
        PlayerPrefs.SetString("leveltoloadz", "Scene03");
        Obj("Loading").AddComponent<loadingscript>();
        Frames(1);
        Assert.Equal("Scene03", Application.loadedLevelName);
        Obj("Loading").AddComponent<loadingracing>();
        Frames(1);
        Assert.Equal("RaceScene", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectSavesTheLevelAndLocksFollowTheSavedOne()
    {
        // The first set of locks starts with Scene04 saved and should hide level2 to level4,
        // leaving level5 shown. The second starts with Level4 and should keep all four shown.
        PlayerPrefs.SetString("savedlevel", "Scene04");
        var locks = Obj("Locks").AddComponent<level_manage>();
        var shown = new[] { locks.level2 = Obj("2"), locks.level3 = Obj("3"), locks.level4 = Obj("4"), locks.level5 = Obj("5") };
        Frames(1);
        PlayerPrefs.SetString("savedlevel", "Level4");
        var other = Obj("Locks").AddComponent<level_manage>();
        var kept = new[] { other.level2 = Obj("2"), other.level3 = Obj("3"), other.level4 = Obj("4"), other.level5 = Obj("5") };
        Frames(1);
        Assert.Equal(new[] { false, false, false, true }, System.Array.ConvertAll(shown, o => o.activeInHierarchy));
        Assert.All(kept, o => Assert.True(o.activeInHierarchy));
        // Choosing Scene03 should store it under leveltoloadz and then load loadinglevel.
        Obj("Select").AddComponent<level_selection>().OnMouseDown("Scene03");
        Assert.Equal("Scene03", PlayerPrefs.GetString("leveltoloadz"));
        Assert.Equal("loadinglevel", Application.loadedLevelName);
    }

    [Fact]
    public void RatePanelOpensTheStoreOnceAndCloses()
    {
        var rate = Obj("Rate").AddComponent<ratePanel>();
        // feedback should open exactly one store address and store rateoff as 1, the flag that the
        // leaving test in LevelTests uses to skip the rate panel.
        rate.feedback();
        Assert.Contains("/store/apps/details?id=", Assert.Single(Application.openedURLs));
        Assert.Equal(1, PlayerPrefs.GetInt("rateoff"));
        rate.close();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void SoundSwitchSavesPausesAndSwapsIcons()
    {
        var sound = Obj("Sound").AddComponent<sound>();
        GameObject on = sound.musicon = Obj("On"), off = sound.musicoff = Obj("Off", active: false);
        // Each switch is expected to set AudioListener.pause, swap the two icons, and save sound
        // as 0 for off and 1 for on.
        sound.soundoff();
        Assert.True(AudioListener.pause && !on.activeInHierarchy && off.activeInHierarchy);
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        sound.soundon();
        Assert.True(!AudioListener.pause && on.activeInHierarchy && !off.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void NoticeFreezesTheSceneUntilGo()
    {
        var notice = Obj("Notice").AddComponent<okScrpt>();
        notice.notifctnOFF = Obj("NoticePanel");
        var ok = Obj("Ok").AddComponent<Ok>();
        ok.Panel = Obj("Panel");
        // One frame with both scripts in place should stop time. Go then hides the notice and
        // starts time again, and Off only hides its panel.
        Frames(1);
        Assert.Equal(0, Time.timeScale);
        notice.Go();
        Assert.False(notice.notifctnOFF.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
        ok.Off();
        Assert.False(ok.Panel.activeInHierarchy);
    }
}
