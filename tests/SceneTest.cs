using ChartboostSDK;
using Heyzap;
using UnityEngine;
using Xunit;

// The engine stand-in holds static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a freshly loaded scene, with the engine and ad stand-ins back at their start.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Fresh();
    }

    protected static void Fresh()
    {
        Engine.Reset();
        Application.LoadLevel("Test");
        HeyzapAds.started = false;
        HeyzapAds.gdprConsent = null;
        HZIncentivizedAd.available = HZInterstitialAd.available = false;
        CBExternal.cached.Clear();
    }

    protected static GameObject Obj(string name, string tag = "Untagged", bool active = true)
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Runs frames of a quarter second, so the scaled clock stays exact.
    /// </summary>
    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(0.25f);
        }
    }

    /// <summary>
    /// Delivers a trigger contact of who with other, as the engine's physics would.
    /// </summary>
    protected static void Touch(GameObject who, GameObject other)
    {
        who.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
    }
}
