/*
 * Drives four families of race components through the shared scene helpers, each generic helper
 * testing one behaviour on every type in its family. Fields and methods are reached through
 * dynamic, so the types need no common base. Challenge and Arrive reset the scene for each type,
 * but Jump does not, so its four racers share one scene.
 */
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
    static void Challenge<T>(string race) where T : MonoBehaviour, new()
    {
        Fresh();
        var racer = Obj("Racer");
        dynamic challenge = racer.AddComponent<T>();
        // The chained assignment sets the component's field and keeps the object for the checks,
        // and both objects start inactive.
        GameObject button = challenge.btnchleng = Obj("Challenge", active: false);
        GameObject prompt = challenge.panelON = Obj("Prompt", active: false);
        // An untagged contact leaves the button hidden, and only a Player-tagged one shows it, yet
        // an exit by any object hides it again.
        racer.SendMessage("OnCollisionEnter", new Collision(Obj("Rock")));
        Assert.False(button.activeInHierarchy);
        racer.SendMessage("OnCollisionEnter", new Collision(Obj("Player", "Player")));
        Assert.True(button.activeInHierarchy);
        racer.SendMessage("OnCollisionExit", new Collision(Obj("Rock")));
        Assert.False(button.activeInHierarchy);
        // The prompt pauses the game at timeScale 0, and both no and yes must set it back to 1.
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
        // A Player-tagged ramp must not animate the racer, and only the racer's own tag sets the
        // Jumping state.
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
    /// Lays out a fresh finish line with its panels and delivers the arrivals of the given racers, then the player.
    /// </summary>
    static dynamic Arrive<T>(int racers) where T : MonoBehaviour, new()
    {
        Fresh();
        dynamic line = Obj("Finish").AddComponent<T>();
        line.uwin = Obj("Win", active: false);
        line.ulose = Obj("Lose", active: false);
        for (int i = 0; i < racers; i++)
        {
            Touch(line.gameObject, Obj("Racer", "beard"));
        }
        Touch(line.gameObject, Obj("Player", "Player"));
        return line;
    }

    /// <summary>
    /// The player arrives within the limit (a win 1 s later), then just past it (a loss at once).
    /// </summary>
    static void Finish<T>(int limit) where T : MonoBehaviour, new()
    {
        var line = Arrive<T>(limit - 1);
        // The count includes the player: with limit 4, three racers plus the player give 4.
        Assert.Equal(limit, line.count);
        // At 0.25 s a frame, three frames make 0.75 s, short of the win, and the fourth reaches 1
        // s.
        Frames(3);
        Assert.False(line.uwin.activeInHierarchy);
        Frames(1);
        Assert.True(line.uwin.activeInHierarchy && !line.ulose.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);

        // With limit racers ahead, the player comes fifth for limit 4 and loses at once, with the
        // game paused.
        line = Arrive<T>(limit);
        Assert.True(line.ulose.activeInHierarchy);
        Assert.Equal(0, Time.timeScale);
        // A further second of frames must not bring up the win panel after a loss.
        Frames(4);
        Assert.False(line.uwin.activeInHierarchy);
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
