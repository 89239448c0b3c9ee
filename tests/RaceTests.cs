using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
    static void Challenge<T>(string race) where T : MonoBehaviour, new()
    {
        Fresh();
        var racer = Obj("Racer");
        dynamic challenge = racer.AddComponent<T>();
        GameObject button = challenge.btnchleng = Obj("Challenge", active: false);
        GameObject prompt = challenge.panelON = Obj("Prompt", active: false);
        racer.SendMessage("OnCollisionEnter", new Collision(Obj("Rock")));
        Assert.False(button.activeInHierarchy);
        racer.SendMessage("OnCollisionEnter", new Collision(Obj("Player", "Player")));
        Assert.True(button.activeInHierarchy);
        racer.SendMessage("OnCollisionExit", new Collision(Obj("Rock")));
        Assert.False(button.activeInHierarchy);
        challenge.EntrBtn();
        Assert.True(prompt.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
        challenge.no();
        Assert.False(prompt.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
        challenge.EntrBtn();
        challenge.yes();
        Assert.Equal(race, Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ChallengeButtonsPromptAndLoadTheirOwnRace()
    {
        Challenge<challngBtnbeard>("RaceScenebeard");
        Challenge<challngBtngreen>("RaceSceneGreen");
        Challenge<challngBtngrl>("RaceSceneGirl");
        Challenge<challngBtnhandsome>("RaceSceneHandsome");
    }

    static void Jump<T>(string tag) where T : MonoBehaviour, new()
    {
        var racer = Obj("Racer");
        var anim = racer.AddComponent<Animator>();
        racer.AddComponent<T>();
        Frames(1);
        Touch(racer, Obj("Ramp", "Player"));
        Assert.Null(anim.currentState);
        Touch(racer, Obj("Ramp", tag));
        Assert.Equal("Jumping", anim.currentState);
    }

    [Fact]
    public void RacersJumpOnlyOnTheirOwnTag()
    {
        Jump<beardcolide>("beard");
        Jump<girlcolide>("girl");
        Jump<greencolide>("green");
        Jump<youngcoilde>("young");
    }

    /// <summary>
    /// The player arrives at a finish line after limit - 1 racers (a win 1 s later), then at another
    /// after limit racers (a loss at once).
    /// </summary>
    static void Finish<T>(int limit) where T : MonoBehaviour, new()
    {
        Fresh();
        dynamic line = Obj("Finish").AddComponent<T>();
        GameObject win = line.uwin = Obj("Win", active: false), lose = line.ulose = Obj("Lose", active: false);
        for (int i = 1; i < limit; i++)
        {
            Touch(line.gameObject, Obj("Racer", "beard"));
        }
        Touch(line.gameObject, Obj("Player", "Player"));
        Assert.Equal(limit, line.count);
        Frames(3);
        Assert.False(win.activeInHierarchy);
        Frames(1);
        Assert.True(win.activeInHierarchy && !lose.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);

        Fresh();
        line = Obj("Finish").AddComponent<T>();
        win = line.uwin = Obj("Win", active: false);
        lose = line.ulose = Obj("Lose", active: false);
        for (int i = 0; i < limit; i++)
        {
            Touch(line.gameObject, Obj("Racer", "girl"));
        }
        Touch(line.gameObject, Obj("Player", "Player"));
        Assert.True(lose.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
        Frames(4);
        Assert.False(win.activeInHierarchy);
    }

    [Fact]
    public void FinishPlacesThePlayerWithinEachRacesLimit()
    {
        Finish<test>(4);
        Finish<testRace2>(3);
        Finish<testRace3>(2);
        Finish<testHandsum>(1);
    }
}
