/*
 * Drives the Collector component with a simulated gaze, where looking at a tagged target for 102
 * frames selects it. Each building found hides its Btn slot and shows its marker, and the door
 * appears once all six are found. The door test checks that progress is kept in bBuilding and
 * restored after the scene reloads. The last test checks that the gaze count starts over when the
 * target changes and that an empty Btn slot does not stop a selection.
 */
using System.Linq;
using Xunit;

public class CollectorTests
{
    /// <summary>
    /// Rests the gaze on the target with this tag for the frames that a selection takes.
    /// </summary>
    static string Dwell(Game game, string tag)
    {
        game.Play("look " + tag);
        return game.Play("102");
    }

    [Fact]
    public void DwellSelectsBuildingsAndTheDoorShowsWhenAllAreFound()
    {
        var game = new Game("Collector");
        game.Play("look 行政樓");
        // After 101 frames nothing is selected yet, and the next frame completes the selection,
        // which is why Dwell waits 102 frames.
        Assert.Equal("aim on target, found 0 of 6, Btn shown [0 1 2 3 4 5], markers shown [], door hidden", game.Play("101"));
        Assert.Equal("aim on target, found 1 of 6, Btn shown [1 2 3 4 5], markers shown [0], door hidden", game.Play(""));
        // Keeping the gaze on a building that is already found does not count it a second time.
        Assert.StartsWith("aim on target, found 1 of 6,", game.Play("102"));

        Dwell(game, "校醫院");
        Dwell(game, "成教樓");
        Dwell(game, "教一樓");
        // Marker indexes belong to the building, not to the order in which it was found: 圖書館 is 11
        // and 學生公寓12號樓 is 24.
        Assert.Equal("aim on target, found 5 of 6, Btn shown [5], markers shown [0 1 2 3 11], door hidden", Dwell(game, "圖書館"));
        Assert.Equal("aim on target, found 6 of 6, Btn shown [], markers shown [0 1 2 3 11 24], door shown", Dwell(game, "學生公寓12號樓"));
    }

    [Fact]
    public void DoorSavesTheProgressAndTheNextSceneRestoresIt()
    {
        var game = new Game("Collector");
        Dwell(game, "行政樓");
        Dwell(game, "足球場");
        Dwell(game, "校醫院");
        Dwell(game, "成教樓");
        Dwell(game, "教一樓");
        Dwell(game, "圖書館");
        // This set picks 足球場 in place of 學生公寓12號樓, so its marker index is 25.
        Assert.StartsWith("LoadScene 1\n", Dwell(game, "DOOR1"));
        var collector = (Collector)game.component;
        // After the reload the found count goes back to 0, but the saved markers stay shown.
        Assert.Equal("aim idle, found 0 of 6, Btn shown [0 1 2 3 4 5], markers shown [0 1 2 3 11 25], door hidden", game.Play(""));
        Assert.Equal(new[] { 0, 1, 2, 3, 11, 25 }, Enumerable.Range(0, collector.bBuilding.Length).Where(i => collector.bBuilding[i]));
    }

    [Fact]
    public void MainMenuSignQuits()
    {
        var game = new Game("Collector");
        Assert.Equal("Application.Quit", Dwell(game, "主選單"));
        Assert.True(game.quit);
    }

    [Fact]
    public void MissesUnknownTagsChangesOfTargetAndEmptyBtnSlots()
    {
        var game = new Game("Collector");
        var collector = (Collector)game.component;
        Assert.StartsWith("aim idle,", game.Play(""));

        game.Play("look 行政樓");
        game.Play("50");
        game.Play("look Untagged");
        // Switching to an untagged target resets iSelectCount to 0.
        Assert.StartsWith("aim on target,", game.Play("10"));
        Assert.Equal(0, collector.iSelectCount);

        game.Play("look 行政樓");
        game.Play("50");
        game.Play("look 校醫院");
        // 50 plus 52 frames makes 102, yet nothing is selected, because the new target starts its
        // own count from zero.
        Assert.StartsWith("aim on target, found 0 of 6,", game.Play("52"));

        // With slot 0 set to null the building is still counted, and bBuilding[Rush] is still set.
        collector.Btn[0] = null;
        Assert.Equal("aim on target, found 1 of 6, Btn shown [1 2 3 4 5], markers shown [0], door hidden", Dwell(game, "行政樓"));
        Assert.True(collector.bBuilding[(int)eBuildingName.Rush]);
    }
}
