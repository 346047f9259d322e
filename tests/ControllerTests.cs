/*
 * Runs the example's entry point on clicks fed as console lines and checks the printout: three
 * board rows per click, then any shown panel's name.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class ControllerTests
{
    static string Play(string clicks)
    {
        StringWriter output = new();
        Console.SetIn(new StringReader(clicks.Replace(' ', '\n')));
        Console.SetOut(output);
        typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString();
    }

    [Fact]
    public void PressMarksOThenXAndRemovesTheButton()
    {
        // The repeated 5 changes nothing and 1 then gives X, so no turn is spent.
        Assert.Equal("...\n.O.\n...\n...\n.O.\n...\nX..\n.O.\n...\n", Play("5 5 1"));
    }

    [Theory]
    [InlineData(1, 2, 3)]
    [InlineData(4, 5, 6)]
    [InlineData(7, 8, 9)]
    [InlineData(1, 4, 7)]
    [InlineData(2, 5, 8)]
    [InlineData(3, 6, 9)]
    [InlineData(1, 5, 9)]
    [InlineData(3, 5, 7)]
    public void LineWinsForEitherSide(int a, int b, int c)
    {
        int[] others = Enumerable.Range(1, 9).Except(new[] { a, b, c }).ToArray();
        // O takes the odd clicks, so a, b and c are O's: "1 4 2 5 3" for 1, 2, 3.
        Assert.EndsWith("\nO wins\n", Play($"{a} {others[0]} {b} {others[1]} {c}"));
        // The first, second and last of the others never make a line for O.
        Assert.EndsWith("\nX wins\n", Play($"{others[0]} {a} {others[1]} {b} {others[5]} {c}"));
    }

    [Fact]
    public void PressAfterAWinIsIgnored()
    {
        // O wins on the fifth click, so 6 leaves row two unchanged.
        Assert.EndsWith("OOO\nXX.\n...\nO wins\n", Play("1 4 2 5 3 6"));
    }

    [Theory]
    [InlineData("1 2 3 5 4 6 8 7 9", "OXO\nOXX\nXOO\nDraw\n")]
    [InlineData("1 2 3 4 5 6 8 7 9", "OXO\nXOX\nXOO\nO wins\n")]
    public void NinthMoveShowsDrawUnlessItMakesALine(string clicks, string end)
    {
        Assert.EndsWith(end, Play(clicks));
    }

    [Fact]
    public void RetryGivesAFreshEmptyBoard()
    {
        // 3 gives O again, so retry also resets the turn.
        Assert.EndsWith("X..\n.O.\n...\n...\n...\n...\n..O\n...\n...\n", Play("5 1 r 3"));
    }
}
