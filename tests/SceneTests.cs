/*
 * Plays numbered scenes the way a player would and checks what each one does. Each test loads a
 * scene with Scenes.Load and advances simulated time with Engine.Run. It drives input through
 * clicks, presses, moves, releases and drags, then asserts on transforms, sprite alpha, sprite
 * names, Application.requestedLevel and static ad counters. The tests share process-wide state:
 * GameManager.Instance.pslected and the counters. The constructor therefore resets pslected, and
 * each counter is read before its scene loads so that only the difference is checked.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each scene, loaded through the example host's loaders and played as a player would.</summary>
public class SceneTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so pslected is back at 0 before each one even
    /// though DustShrinksOnlyUnderTheMachineWhichReturnsToItsArea sets it to 1.
    /// </summary>
    public SceneTests()
    {
        GameManager.Instance.pslected = 0;
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static void Click(string name) => Engine.Click(Find(name));
    /// <summary>
    /// Tests compare this alpha with 0 for a hidden or cleaned sprite and with 1 for a fully shown
    /// one.
    /// </summary>
    static float Alpha(string name) => Find(name).GetComponent<tk2dSprite>().color.a;

    /// <summary>
    /// One press covers every move, so all the listed dusts are cleaned in a single drag of the
    /// machine, with 1.5 simulated seconds spent over each one.
    /// </summary>
    static void CleanWithMachine(params string[] dusts)
    {
        Engine.Press(Find("machine"));
        foreach (string dust in dusts)
        {
            Engine.Move(Find(dust));
            Engine.Run(1.5f);
        }
        Engine.Release();
        Engine.Run(1.6f);
    }

    [Fact]
    public void DustLevelCleansBothViewsThenAsksForLevel3()
    {
        Scenes.Load(2);
        Engine.Run(3.6f);
        Click("StartButton");
        Engine.Run(2.2f);
        CleanWithMachine("d1", "d2", "d3", "d4");
        // The float overload with a precision argument compares after rounding both values to
        // three decimal places.
        Assert.Equal(2.85f, Find("camera").transform.position.x, 3);
        Assert.Equal(5.05f, Find("machine").transform.position.x, 3);
        CleanWithMachine("d5", "d6", "d7", "d8", "d9", "d10");
        // All ten dusts from both batches must end fully transparent.
        for (int i = 1; i <= 10; i++) Assert.Equal(0, Alpha("d" + i));
        Engine.Run(3);
        Click("next");
        Assert.Equal(3, Application.requestedLevel);
    }

    [Theory]
    [InlineData(3, "StartButton", 4)]
    [InlineData(6, "StartButton", 7)]
    [InlineData(8, "Button1", 9)]
    public void TaskScreenButtonShowsObOnceTheCharacterHasArrived(int level, string button, int next)
    {
        Scenes.Load(level);
        Engine.Run(1.5f);
        Click(button);
        // A click before the character arrives leaves requestedLevel at -1. After 0.6 more seconds
        // the sprite name looked up by spriteId must be "ob", and a second click requests the next
        // level.
        Assert.Equal(-1, Application.requestedLevel);
        Engine.Run(0.6f);
        tk2dSprite sprite = Find(button).GetComponent<tk2dSprite>();
        Assert.Equal("ob", sprite.Collection.spriteNames[sprite.spriteId]);
        Click(button);
        Assert.Equal(next, Application.requestedLevel);
    }

    [Fact]
    public void RoadTripRequestsAnInterstitialAndHoldingDrivesEachRigToItsDrop()
    {
        // The request counter keeps growing across tests, so loading scene 4 is checked to add
        // exactly one request.
        int requests = InterstitialAd.requests;
        Scenes.Load(4);
        Assert.Equal(requests + 1, InterstitialAd.requests);
        Engine.Run(3.6f);
        Click("StartButton");
        Engine.Run(3.2f);
        // The stages are moved forward by messages sent to the scene root, not by input.
        Scenes.Root.SendMessage("ResumeFirstStage");
        Engine.Run(9);
        Assert.Equal(8.07f, Find("FirstBoxObject").transform.position.x, 3);
        Scenes.Root.SendMessage("ResumeSecondStage");
        Engine.Run(8);
        Assert.Equal(-8.33f, Find("SecondBoxObject").transform.position.x, 3);
        Click("next");
        Assert.Equal(5, Application.requestedLevel);
    }

    [Fact]
    public void RoadTripRigStopsWhenLetGoOnlyBeforeTheDrop()
    {
        Scenes.Load(4);
        Engine.Run(3.6f);
        Click("StartButton");
        Engine.Run(3.2f);
        Transform rig = Find("FirstRigObject").transform, wheel = Find("WheelFront1").transform;
        Scenes.Root.SendMessage("ResumeFirstStage");
        Engine.Run(1);
        Scenes.Root.SendMessage("PauseFirstStage");
        // The rig's x and the wheel's z angle are recorded right after the pause and must not
        // change over the next half second.
        float stopped = rig.position.x, turned = wheel.localEulerAngles.z;
        Engine.Run(0.5f);
        Assert.Equal(stopped, rig.position.x);
        Assert.Equal(turned, wheel.localEulerAngles.z);
        Scenes.Root.SendMessage("ResumeFirstStage");
        Engine.Run(3.6f);
        // After 4.6 seconds of driving in total, pausing no longer holds the rig: its x keeps
        // growing and the wheel has turned.
        Scenes.Root.SendMessage("PauseFirstStage");
        stopped = rig.position.x;
        Engine.Run(0.3f);
        Assert.True(rig.position.x > stopped);
        Assert.NotEqual(turned, wheel.localEulerAngles.z);
    }

    [Fact]
    public void HandTruckMakesTwoTripsThenShowsTheUnityAd()
    {
        int shows = Advertisement.shows;
        Scenes.Load(5);
        Engine.Run(3.9f);
        Transform button = Find("StartButton").transform;
        // Before the click the button's x scale differs from 1. After the click that scale stays
        // the same for 0.7 seconds.
        Assert.NotEqual(1, button.localScale.x);
        Click("StartButton");
        float pulse = button.localScale.x;
        Engine.Run(0.7f);
        Assert.Equal(pulse, button.localScale.x);
        Engine.Run(10.5f);
        Assert.Equal(-16.25f, Find("truck").transform.position.x, 3);
        // The first trip shows no Unity ad, and the second trip adds exactly one show.
        Assert.Equal(shows, Advertisement.shows);
        Click("StartButton");
        Engine.Run(8.2f);
        Assert.Equal(-10.25f, Find("truck").transform.position.x, 3);
        Assert.Equal(shows + 1, Advertisement.shows);
        Click("next");
        Assert.Equal(6, Application.requestedLevel);
    }

    [Fact]
    public void TenPiecePuzzleTakesBothButtonsAndAllPieces()
    {
        Scenes.Load(7);
        Level4Controller controller = Scenes.Root.GetComponent<Level4Controller>();
        Engine.Run(3.6f);
        Click("Button1");
        Click("Button1");
        Engine.Run(2.2f);
        // Two clicks on Button1 followed by 2.2 seconds leave StepIndex at 1.
        Assert.Equal(1, controller.StepIndex);
        for (int i = 1; i <= 10; i++)
        {
            // Button2 has to be pressed before piece 5 is placed. Ten placements then take
            // StepIndex from 1 to 11.
            if (i == 5)
            {
                Click("Button2");
                Engine.Run(3.8f);
            }
            Engine.Drag(Find("t" + i), Find("t" + i + "a"));
            Assert.Equal(1, Alpha("t" + i + "a"));
            Engine.Run(2.8f);
        }
        Assert.Equal(11, controller.StepIndex);
        Click("next");
        Assert.Equal(8, Application.requestedLevel);
    }

    [Fact]
    public void SixPiecePuzzleAsksForLevel10()
    {
        Scenes.Load(9);
        Engine.Run(4.6f);
        for (int i = 1; i <= 6; i++)
        {
            Engine.Drag(Find("t" + i), Find("t" + i + "a"));
            Assert.Equal(1, Alpha("t" + i + "a"));
            Engine.Run(5);
        }
        Assert.True(Find("ends").GetComponent<AudioSource>().isPlaying);
        Click("next");
        Assert.Equal(10, Application.requestedLevel);
    }

    [Theory]
    [InlineData(7)]
    [InlineData(9)]
    public void PieceDroppedOutsideGoesBackAndOneDroppedInsideAdvancesOnce(int level)
    {
        Scenes.Load(level);
        GameObject piece = Find("t1");
        // SortingOrder is set to 3 first so the test can check that a failed drop leaves it at 3.
        piece.GetComponent<tk2dSprite>().SortingOrder = 3;
        Engine.Run(3.6f);
        if (level == 7) Click("Button1");
        Engine.Run(2.2f);
        Vector3 parked = piece.transform.position;
        // Dropping the piece on "next" lands outside its target. The piece returns to its parked x
        // and y, and t1a stays hidden.
        Engine.Drag(piece, Find("next"));
        Assert.Equal(parked.x, piece.transform.position.x);
        Assert.Equal(parked.y, piece.transform.position.y);
        Assert.Equal(3, piece.GetComponent<tk2dSprite>().SortingOrder);
        Assert.Equal(0, Alpha("t1a"));
        // The press is held for half a second over t1a before release. The piece hides, its target
        // shows, and StepIndex reaches 2 under whichever controller the scene has.
        Engine.Press(piece);
        Engine.Move(Find("t1a"));
        Engine.Run(0.5f);
        Engine.Release();
        Assert.Equal(0, Alpha("t1"));
        Assert.Equal(1, Alpha("t1a"));
        Engine.Run(3);
        Level4Controller level4 = Scenes.Root.GetComponent<Level4Controller>();
        Assert.Equal(2, level4 != null ? level4.StepIndex : Scenes.Root.GetComponent<Level5Controller>().StepIndex);
    }

    [Fact]
    public void DustShrinksOnlyUnderTheMachineWhichReturnsToItsArea()
    {
        Scenes.Load(2);
        Engine.Run(3.6f);
        Click("StartButton");
        Engine.Run(2.2f);
        Transform dust = Find("d1").transform, machine = Find("machine").transform;
        Engine.Press(machine.gameObject);
        Engine.Move(dust.gameObject);
        Engine.Run(0.5f);
        // Once the machine moves off the dust, shrinking stops. The scale reached is between 0.2
        // and 0.9 and stays there.
        Engine.Move(Find("camera"));
        float left = dust.localScale.x;
        Assert.InRange(left, 0.2f, 0.9f);
        Engine.Run(0.5f);
        Assert.Equal(left, dust.localScale.x);
        Engine.Release();
        // On release the machine goes back to x -2.44. With pslected at 1, a click moves it to
        // (5.05, 0.45).
        Assert.Equal(-2.44f, machine.position.x, 3);
        GameManager.Instance.pslected = 1;
        Engine.Click(machine.gameObject);
        Assert.Equal(5.05f, machine.position.x, 3);
        Assert.Equal(0.45f, machine.position.y, 3);
    }

    [Fact]
    public void EndingShowsChartboostAfterTheRunnerLeavesAndItsButtonsWork()
    {
        int shown = Chartboost.interstitialsShown;
        Scenes.Load(10);
        Engine.Run(6.5f);
        // No Chartboost interstitial appears within 6.5 seconds. One more second shows exactly
        // one.
        Assert.Equal(shown, Chartboost.interstitialsShown);
        Engine.Run(1);
        Assert.Equal(shown + 1, Chartboost.interstitialsShown);
        Click("rate");
        // "rate" opens a store details URL built from Application.identifier. "home" requests
        // level 0 and "replay" requests level 1.
        Assert.Equal("market://details?id=" + Application.identifier, Application.openedURL);
        Click("home");
        Assert.Equal(0, Application.requestedLevel);
        Click("replay");
        Assert.Equal(1, Application.requestedLevel);
    }
}
