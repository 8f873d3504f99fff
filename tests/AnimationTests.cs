/*
 * Checks, through the Game harness, how the animation components behave. Each AniSpeed component
 * loads its next scene after repeated taps, Fire1 and up change a speed that fades, EyeSpeed turns
 * height into speed, and FairyAni2 reveals trigger objects on timed cues. A bare number given to
 * Play advances that many frames, while any other string is the input for one frame.
 */
using System.Linq;
using Xunit;

public class AnimationTests
{
    [Theory]
    [InlineData("AniSpeed2", 5)]
    [InlineData("AniSpeed3", 7)]
    [InlineData("AniSpeed4", 9)]
    [InlineData("AniSpeed5", 11)]
    [InlineData("AniSpeed6", 13)]
    [InlineData("AniSpeed7", 15)]
    [InlineData("AniSpeed8", 17)]
    [InlineData("AniSpeed9", 19)]
    [InlineData("AniSpeed10", 0)]
    public void TapsPlayTheAnimationThroughAndLoadTheNextScene(string component, int buildIndex)
    {
        var game = new Game(component);
        // Waiting 600 frames with no input must not load a scene, so only taps can trigger the
        // load.
        Assert.DoesNotContain("LoadScene", game.Play("600"));

        string said = "";
        // Stops after ten taps so that a component which never loads fails the assertion instead
        // of looping forever; each tap is followed by 29 idle frames.
        for (int tap = 0; tap < 10 && !said.Contains("LoadScene"); tap++)
        {
            said = game.Play("Fire1") + "\n" + game.Play("29");
        }
        // The data follows build index 2n+1 for AniSpeedn, except AniSpeed10, which goes back to
        // 0.
        Assert.Contains("LoadScene " + buildIndex, said.Split('\n'));
    }

    [Fact]
    public void Fire1WinsOverUpAndTheSpeedFadesEachFrame()
    {
        var game = new Game("AniSpeed3");
        Assert.StartsWith("speed 1.177,", game.Play("Fire1 up"));
        // One idle frame lowers 1.177 to 1.154, a factor of about 0.98.
        Assert.StartsWith("speed 1.154,", game.Play(""));
        Assert.StartsWith("speed 1.431,", game.Play("up"));
        // After 70 idle frames the speed has faded to 0.005, and the next idle frame leaves it
        // there.
        Assert.StartsWith("speed 0.005,", game.Play("70"));
        Assert.StartsWith("speed 0.005,", game.Play(""));
    }

    [Fact]
    public void HeightAboveTheStartSetsTheSpeed()
    {
        var game = new Game("EyeSpeed");
        game.Play("");
        game.Play("y 10");
        // The pairs fit a speed equal to the height above the first frame's position divided by 5:
        // 10 gives 2 and -5 gives -1.
        Assert.StartsWith("speed 2,", game.Play(""));
        game.Play("y -5");
        Assert.StartsWith("speed -1,", game.Play(""));
    }

    [Fact]
    public void FairyTimelineRevealsTheTriggerObjectsOnItsCues()
    {
        var game = new Game("FairyAni2");
        Assert.Equal("playing fly inplace, shown FairyAni2 TriggerObject3 TriggerObject4", game.Play(""));
        Assert.Equal("playing fly inplace, shown FairyAni2 TriggerObject3 TriggerObject4", game.Play("719"));
        // Cues show up on the frame after each wait: after 720 frames fly forward starts and
        // TriggerObject1 shows, and 480 frames later TriggerObject2 appears.
        Assert.Equal("playing fly forward, shown FairyAni2 TriggerObject1 TriggerObject3 TriggerObject4", game.Play(""));
        Assert.Equal("playing fly forward, shown FairyAni2 TriggerObject1 TriggerObject3 TriggerObject4", game.Play("479"));
        Assert.Equal("playing fly inplace, shown FairyAni2 TriggerObject1 TriggerObject2 TriggerObject3 TriggerObject4", game.Play(""));
    }

    [Fact]
    public void ActiveObject1ShowsTriggerObject1()
    {
        var game = new Game("FairyAni2");
        game.Play("");
        // The ActiveObject1 input shows TriggerObject1 at once, before its timed cue.
        Assert.EndsWith("shown FairyAni2 TriggerObject1 TriggerObject3 TriggerObject4", game.Play("ActiveObject1"));
    }
}
