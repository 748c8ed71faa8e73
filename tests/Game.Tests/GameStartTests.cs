/*
 * Feeds scripted commands through standard input to GameStart.Main, checks the status lines it
 * prints, and then checks that a later run picks up the saved state.
 */
using System;
using System.IO;
using Xunit;

public class GameStartTests : GameTestBase
{
    /// <summary>
    /// Empty lines are dropped, so indexes count only printed lines, and stdin is restored even
    /// when Main throws.
    /// </summary>
    private static string[] Run(string input)
    {
        TextReader stdin = Console.In;
        Console.SetIn(new StringReader(input));
        try
        {
            return CaptureConsole(delegate { GameStart.Main(new string[0]); }).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }
        finally
        {
            Console.SetIn(stdin);
        }
    }

    [Fact]
    public void CommandsPrintStatusAndTheNextStartReadsTheSaveBack()
    {
        string[] lines = Run("addgold 100\naddchar 1\nnonsense\naddgold abc\n");

        Assert.StartsWith("gold=100 mojing=0 level=1 ", lines[0]);
        Assert.Contains("characters=[1:1] monsters=3 ", lines[1]);
        Assert.Equal("未知命令: nonsense", lines[2]);
        Assert.Equal("FormatException: The input string 'abc' was not in a correct format.", lines[4]);
        Assert.Equal(6, lines.Length);

        // Memory is cleared first, so the checks below can pass only if Main reloads the save.
        GamePlayManager.Instance.Gold = 0;
        GamePlayManager.Instance.AllCharacterList.Clear();
        lines = Run("atklevel 3\n");

        Assert.InRange(GamePlayManager.Instance.Gold, 100UL, 104UL);
        Assert.Contains("characters=[1:1] ", lines[0]);
        Assert.Contains("atklevel=3 ", lines[0]);
    }
}
