/*
 * Tests the game through xUnit by building a fresh game with Game and driving it with LoadFile,
 * Shuffle, or the private Start and Update through Program.Send. Frame holds one key down for a
 * single frame, runs Update once and returns the displayed text.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests
{
    static DisfavouredDecisions Game(string text)
    {
        // Each game gets its own new temporary folder, so a custom.txt written in one test is
        // absent in the next.
        Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        var game = new DisfavouredDecisions();
        game.nextKey = KeyCode.Return;
        game.scenarioList = new string[0];
        game.scenarioText = new TextAsset(text);
        return game;
    }

    [Fact]
    public void Loading()
    {
        var game = Game(" a ,,,,b,,,,\n");
        game.LoadFile();
        Assert.Equal(new[] { "a", "b" }, game.scenarioList);
        File.WriteAllText(Application.dataPath + "/custom.txt", "c,,,,d");
        game.LoadFile();
        Assert.Equal(new[] { "c", "d" }, game.scenarioList);
        // Empty scenario text is expected to leave the existing list untouched.
        game = Game("");
        game.scenarioList = new[] { "x" };
        game.LoadFile();
        Assert.Equal(new[] { "x" }, game.scenarioList);
    }

    [Fact]
    public void Shuffling()
    {
        var list = Enumerable.Range(0, 30).Select(i => "" + i).ToArray();
        var shuffled = list.ToArray();
        DisfavouredDecisions.Shuffle(ref shuffled);
        // A 30-item shuffle that keeps the original order has a 1 in 30! chance.
        Assert.NotEqual(list, shuffled);
        Assert.Equal(list, shuffled.OrderBy(int.Parse));
    }

    /// <summary>
    /// Ten rounds over three scenarios is expected to give only three.
    /// </summary>
    [Theory]
    [InlineData(2, 2)]
    [InlineData(10, 3)]
    public void Rounds(int roundCount, int rounds)
    {
        var game = Game("a,,,,b,,,,c");
        game.roundCount = roundCount;
        Program.Send(game, "Start");
        // Each frame shows the round, then its key press moves on.
        var shown = Enumerable.Range(0, rounds).Select(i => Frame(game, KeyCode.Return)).ToArray();
        Assert.Equal(rounds, shown.Distinct().Count());
        Assert.Equal(game.endMessage, Frame(game, KeyCode.None));
        Assert.Equal(game.endMessage, Frame(game, KeyCode.Return));
    }

    static string Frame(DisfavouredDecisions game, KeyCode key)
    {
        Input.keyDown = key;
        Program.Send(game, "Update");
        return game.GetComponent<Text>().text;
    }
}
