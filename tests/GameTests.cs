/*
 * Runs the example's scene scripts under xUnit, which creates a new instance per test, so the
 * constructor points Console at a fresh StringWriter and rebuilds the scene before each test.
 * Tests drive the scripts with SendMessage or static calls and check positions, collider flags,
 * Animator triggers and printed ad lines. Static state such as PlayerPrefs and the stub's object
 * list carries over between tests.
 */
using UnityEngine;
using Xunit;
using static Program;

// One class: the scripts share static state (the death count, Console).
public class GameTests
{
    StringWriter output = new();

    public GameTests()
    {
        Console.SetOut(output);
        BuildScene();
    }

    [Fact]
    public void AdsMakeTheBannerAndAnInterstitialEveryThirdDeath()
    {
        for (int death = 1; death <= 6; death++)
        {
            Console.Write(death);
            AdControllerScript.StartInterstitialAd();
        }
        PlayerPrefs.SetInt("full_version", 1);
        BuildScene(); // the full version makes no second banner
        Assert.Matches("^Banner SMART_BANNER.*\n123Interstitial.*\n456Interstitial.*\n$", output.ToString());
    }

    [Fact]
    public void BackgroundDriftsWithThePlayer()
    {
        Background.SendMessage("FixedUpdate");
        // 0.75 × 5 × 0.02 = 0.075, compared to five decimal places.
        Assert.Equal(0.75f * 5 * Time.deltaTime, Background.transform.position.x, 5);
    }

    [Fact]
    public void PanelEnteringTheLooperMovesTwentyAhead()
    {
        Looper.SendMessage("OnTriggerEnter2D", Background.transform.collider2D);
        Assert.Equal(20, Background.transform.position.x);
    }

    [Fact]
    public void PipePairSwapsInNewPipesWithRandomMovesAndHeight()
    {
        var pair = PipePair.transform;
        var triggers = new HashSet<string>();
        for (int round = 0; round < 100; round++)
        {
            var old = new[] { pair.GetChild(1), pair.GetChild(2) };
            // Disabled first so the last assertion proves the trigger turned it back on.
            pair.FindChild("Scorer").collider2D.enabled = false;
            PipePair.SendMessage("OnTriggerEnter2D");
            for (int i = 0; i < 2; i++)
            {
                var pipe = pair.GetChild(i + 1);
                Assert.NotSame(old[i], pipe);
                // Each replacement keeps its slot's layout: y -4 and scale 1 at index 1, y 4 and
                // scale -1 at index 2.
                Assert.Equal((old[i].localPosition, old[i].localScale), (pipe.localPosition, pipe.localScale));
                triggers.Add(pipe.localScale.y + pipe.gameObject.GetComponent<Animator>().trigger);
            }
            Assert.InRange(pair.position.y, -7, -1);
            Assert.True(pair.FindChild("Scorer").collider2D.enabled);
        }
        // SetEquals needs exactly these six keys, so the 100 random rounds must hit each of them
        // and no other.
        Assert.True(triggers.SetEquals(new[] { "1Rotate", "1Pull", "1None", "-1RotateTop", "-1PullTop", "-1None" }));
    }
}
