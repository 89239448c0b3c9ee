using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void PlayerControlFollowsTheJoystickAndJumps()
    {
        var player = Obj("Player", "Player");
        var anim = player.AddComponent<Animator>();
        var body = player.AddComponent<Rigidbody>();
        var control = player.AddComponent<plyerScript>();
        // After one frame, half forward on the joystick's Vertical axis is expected to reach the
        // animator's speed float unchanged, and a full reverse to arrive as -1.
        ETCInput.SetAxis("Vertical", 0.5f);
        Frames(1);
        Assert.Equal(0.5f, anim.GetFloat("speed"));
        ETCInput.SetAxis("Vertical", -1f);
        Frames(1);
        Assert.Equal(-1f, anim.GetFloat("speed"));
        // jump and anm are called directly, as a button would call them.
        control.jump();
        Assert.Equal("Jumping", anim.currentState);
        control.anm();
        Assert.Equal(200 * Time.fixedDeltaTime, body.velocity.y, 3);
    }

    /// <summary>
    /// Lays out a level's player with its control scripts, the coin counter, the controls and the
    /// inactive game-over panel.
    /// </summary>
    static (GameObject player, Text counter, GameObject controls, GameObject panel) Level()
    {
        var player = Obj("Player", "Player");
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<plyerScript>();
        var plyer = player.AddComponent<plyer>();
        var counter = Obj("Counter").AddComponent<Text>();
        counter.gameObject.AddComponent<CoinCollection>();
        // The plyer fields are wired by hand, as a scene would wire them; the game-over panel
        // starts inactive so a test can see it appear.
        plyer.controlsOFF = Obj("Controls");
        plyer.youDead = Obj("GameOver", active: false);
        plyer.totalcoins = plyer.youDead.AddComponent<Text>();
        // One frame runs the Start of every script laid out so far, before the test touches
        // anything.
        Frames(1);
        return (player, counter, plyer.controlsOFF, plyer.youDead);
    }

    static GameObject Coin()
    {
        var coin = Obj("Coin", "Coin");
        coin.AddComponent<RotateScrpt>();
        return coin;
    }

    [Fact]
    public void CoinsCountOnceAndAddToTheSavedScore()
    {
        // The saved score starts at 5 so the asserts show each coin adding to it: 5, then 6, then
        // 7.
        PlayerPrefs.SetInt("Score", 5);
        var (player, counter, _, _) = Level();
        GameObject first = Coin(), second = Coin();
        Frames(1);
        Assert.Equal(12.5f, second.transform.eulerAngles.z);
        Time.timeScale = 0;
        Frames(1);
        Assert.Equal(12.5f, second.transform.eulerAngles.z);
        Time.timeScale = 1;
        // An untagged wall comes first, to show that only a Coin-tagged object counts.
        Touch(player, Obj("Wall"));
        Touch(player, first);
        Frames(1);
        Assert.True(first == null);
        Assert.Equal("1", counter.text);
        Assert.Equal(6, PlayerPrefs.GetInt("Score"));
        Touch(player, second);
        Frames(1);
        Assert.Equal("2", counter.text);
        Assert.Equal(7, PlayerPrefs.GetInt("Score"));
        // Overwriting the score and running another frame checks that a coin already counted is
        // not added again.
        PlayerPrefs.SetInt("Score", 10);
        Frames(1);
        Assert.Equal(10, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void HurdleEndsTheRunAfterThreeSeconds()
    {
        var (player, _, controls, panel) = Level();
        var spawn = Obj("Spawn", "SpwanPoint");
        // Touching the object tagged SpwanPoint is expected to destroy it while the controls stay
        // on.
        Touch(player, spawn);
        Assert.True(spawn == null);
        Assert.True(controls.activeInHierarchy);
        Touch(player, Coin());
        // Handheld.vibrations is static and Engine.Reset doesn't clear it, so the count is read
        // just before the hurdle and compared relatively.
        int vibrations = Handheld.vibrations;
        Touch(player, Obj("Hurdle", "hurdle"));
        Assert.Equal("Dying", player.GetComponent<Animator>().currentState);
        Assert.False(controls.activeInHierarchy);
        Assert.Equal(vibrations + 1, Handheld.vibrations);
        // The one coin touched before the hurdle is expected to be saved under Coins and later
        // shown on the panel as :1.
        Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
        // The joystick is pushed after dying and the speed must stay 0; the asserts put the three
        // seconds between the eleventh and twelfth frame, when the panel shows and time stops.
        ETCInput.SetAxis("Vertical", 1f);
        Frames(11);
        Assert.Equal(0f, player.GetComponent<Animator>().GetFloat("speed"));
        Assert.False(panel.activeInHierarchy);
        Frames(1);
        Assert.True(panel.activeInHierarchy);
        Assert.Equal(":1", panel.GetComponent<Text>().text);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void CheckpointWinsThreeSecondsAfterUwin()
    {
        var point = Obj("CheckPoint").AddComponent<CheckPoint>();
        point.ywin = Obj("Win", active: false);
        point.swimBTN = Obj("Swim");
        point.anim = Obj("Player").AddComponent<Animator>();
        // Touches are delivered on the checkpoint's side: first the player, which should show the
        // swim button, then an object tagged Uwin.
        Touch(point.gameObject, Obj("Player", "Player"));
        Assert.True(point.swimBTN.activeInHierarchy);
        Touch(point.gameObject, Obj("Edge", "Uwin"));
        Assert.False(point.swimBTN.activeInHierarchy);
        Assert.Equal("Swimming To Edge", point.anim.currentState);
        // As with the hurdle, the win panel is expected on the twelfth frame after the Uwin touch,
        // not the eleventh, with time stopped once it shows.
        Frames(11);
        Assert.False(point.ywin.activeInHierarchy);
        Frames(1);
        Assert.True(point.ywin.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void FloorLosesTwoAndAHalfSecondsAfterThePlayer()
    {
        var floor = Obj("Floor").AddComponent<UloseFloor>();
        floor.uloseFlor = Obj("Lose", active: false);
        floor.anim = Obj("Player").AddComponent<Animator>();
        // A collision with an untagged rock must leave the animator alone; currentState stays null
        // because nothing has been played yet.
        floor.gameObject.SendMessage("OnCollisionEnter", new Collision(Obj("Rock")));
        Assert.Null(floor.anim.currentState);
        floor.gameObject.SendMessage("OnCollisionEnter", new Collision(Obj("Player", "Player")));
        Assert.Equal("Dying Backwards", floor.anim.currentState);
        // The two and a half seconds fall between the ninth and tenth frame; the lose panel then
        // shows, with audio paused and time stopped.
        Frames(9);
        Assert.False(floor.uloseFlor.activeInHierarchy);
        Frames(1);
        Assert.True(floor.uloseFlor.activeInHierarchy && AudioListener.pause);
        Assert.Equal(0, Time.timeScale);
    }

    static SceneManagr EnemyLevel(GameObject player)
    {
        var level = Obj("Level").AddComponent<SceneManagr>();
        level.player = player;
        level.uwin = Obj("Win", active: false);
        level.ulose = Obj("Lose", active: false);
        return level;
    }

    [Fact]
    public void EnemyLevelIsLostWithEnemiesLeftAndWonWithout()
    {
        var player = Obj("Player", "Player");
        var enemy = Obj("Enemy", "Enemydead");
        var level = EnemyLevel(player);
        // Sixteen frames with the player and an Enemydead-tagged enemy both in place must show
        // neither panel.
        Frames(16);
        Assert.False(level.uwin.activeInHierarchy || level.ulose.activeInHierarchy);
        player.SetActive(false);
        Frames(7);
        Assert.False(level.ulose.activeInHierarchy);
        Frames(1);
        Assert.True(level.ulose.activeInHierarchy && !level.uwin.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);

        // The second layout creates no Enemydead object; the win panel is expected on the twelfth
        // frame and the lose panel never.
        Fresh();
        level = EnemyLevel(Obj("Player", "Player"));
        Frames(11);
        Assert.False(level.uwin.activeInHierarchy);
        Frames(1);
        Assert.True(level.uwin.activeInHierarchy && !level.ulose.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void NextLevelIsSavedAndLoadedRunning()
    {
        var win = Obj("Win").AddComponent<Uwin>();
        win.levelname = "Scene02";
        // Before the ad SDK starts, nextlevel still loads the named scene.
        win.nextlevel();
        Assert.Equal("Scene02", Application.loadedLevelName);
        // HeyzapAds.Start makes the interstitial available. The second nextlevel is then expected
        // to show it, save Scene03 as savedlevel, load it, and set time running again from 0.
        HeyzapAds.Start("id", 0);
        Time.timeScale = 0;
        win.levelname = "Scene03";
        win.nextlevel();
        Assert.False(HZInterstitialAd.IsAvailable());
        Assert.Equal("Scene03", PlayerPrefs.GetString("savedlevel"));
        Assert.Equal("Scene03", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PauseFreezesWithOrWithoutAnAdAndResumeUndoesIt()
    {
        var pause = Obj("Pause").AddComponent<Pause>();
        var menu = pause.pausemenu = Obj("PauseMenu", active: false);
        var resume = Obj("Resume").AddComponent<resume>();
        resume.pausemenu = menu;
        Frames(1);
        // With no ad started, pausing must still show the menu, pause audio and stop time; resume
        // undoes all three.
        pause.OnMouseDown();
        Assert.True(menu.activeInHierarchy && AudioListener.pause);
        Assert.Equal(0, Time.timeScale);
        resume.OnMouseDown();
        Assert.True(!menu.activeInHierarchy && !AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
        // Once an interstitial is available, pausing is expected to show it as well as open the
        // menu.
        HeyzapAds.Start("id", 0);
        pause.OnMouseDown();
        Assert.False(HZInterstitialAd.IsAvailable());
        Assert.True(menu.activeInHierarchy);
    }

    [Fact]
    public void RestartShowsTheRewardedAdAndReloadsTheScene()
    {
        Application.LoadLevel("Scene02");
        var restart = Obj("Restart").AddComponent<restartlevel>();
        Frames(1);
        restart.OnMouseDown();
        Assert.True(restart == null);
        // HZIncentivizedAd.Fetch makes the ad available only once HeyzapAds.started is true, so
        // the SDK starts before the second restart's first frame; that frame is also expected to
        // unpause audio.
        HeyzapAds.Start("id", 0);
        AudioListener.pause = true;
        restart = Obj("Restart").AddComponent<restartlevel>();
        Frames(1);
        Assert.True(HZIncentivizedAd.IsAvailable());
        Assert.False(AudioListener.pause);
        Time.timeScale = 0;
        AudioListener.pause = true;
        // From a paused, silent state, the restart is expected to show the rewarded ad, unpause
        // audio, set time to 1 and reload Scene02.
        restart.OnMouseDown();
        Assert.False(HZIncentivizedAd.IsAvailable());
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Scene02", Application.loadedLevelName);
        Assert.True(restart == null);
    }

    [Fact]
    public void LeavingAsksForARatingUntilOneWasGiven()
    {
        var back = Obj("Back").AddComponent<backtomain>();
        back.exitGUI = Obj("Exit", active: false);
        back.ratepanl = Obj("Rate", active: false);
        var exit = Obj("ExitYesNo").AddComponent<exityesno>();
        exit.ratepanl = Obj("Rate", active: false);
        Frames(1);
        // With no rating stored, back, no and yes only move between the exit prompt and the rate
        // panel. exityesno.yes likewise opens its rate panel and restarts time, while the loaded
        // level is still named Test.
        back.back();
        Assert.True(back.exitGUI.activeInHierarchy);
        back.no();
        Assert.False(back.exitGUI.activeInHierarchy);
        back.yes();
        Assert.True(back.ratepanl.activeInHierarchy);
        Time.timeScale = 0;
        exit.yes();
        Assert.True(exit.ratepanl.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Test", Application.loadedLevelName);

        // With rateoff set, both yes handlers are expected to go to MainMenu instead, leaving no
        // rewarded ad available.
        PlayerPrefs.SetInt("rateoff", 1);
        HeyzapAds.Start("id", 0);
        back = Obj("Back").AddComponent<backtomain>();
        exit = Obj("ExitYesNo").AddComponent<exityesno>();
        Frames(1);
        back.yes();
        Assert.False(HZIncentivizedAd.IsAvailable());
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Loading Scene01 marks exit's object destroyed, but a direct call on the script still
        // runs, so the second MainMenu load comes from exit.yes.
        Application.LoadLevel("Scene01");
        Time.timeScale = 0;
        exit.yes();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LoseScreenShowsTheSavedScore()
    {
        // After its first frame, the lose screen is expected to show the saved Score as plain
        // text.
        PlayerPrefs.SetInt("Score", 7);
        var lose = Obj("Lose").AddComponent<ulose>();
        lose.totalcoins = Obj("Coins").AddComponent<Text>();
        Frames(1);
        Assert.Equal("7", lose.totalcoins.text);
    }
}
