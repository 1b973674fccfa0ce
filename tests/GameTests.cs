using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    static Transform Head => snake.transform;

    [Fact]
    public void SteersEatsAndTrails()
    {
        Load();
        Play("D");
        spawner.foodCur.transform.position = Head.position;
        Play("A");
        // The piece came one unit behind the head, then eased a tenth of the way.
        Assert.Matches("^head 0.0 0.3 food .+ tail 0.0 -0.7 score 1$", Play("A"));
        Assert.Equal(-0.063f, Head.angle, 3); // 3.6 degrees left
        Assert.InRange(spawner.pos.x, -8.8f, 8.8f);
    }

    [Fact]
    public void OwnTailPastTheSecondAndWallsRestart()
    {
        Load();
        for (int i = 0; i < 4; i++) { Play(""); spawner.foodCur.transform.position = Head.position; Play(""); }
        snake.tale[2].transform.position = Head.position; // piece 1 touches it anyway
        Assert.EndsWith("score 4", Play(""));
        snake.tale[3].transform.position = Head.position;
        Assert.EndsWith("score ", Play(""));
        Head.position = new(9.5f, 0.5f, 0);
        Assert.StartsWith("head 0.0 0.0 ", Play(""));
    }
}
