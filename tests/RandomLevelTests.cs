/*
 * Checks that random level mode builds a block shape that fits inside the level's cube and differs
 * from itself under every unique rotation. It also checks that the star move limits come from the
 * per-rotation step costs, that Restart keeps the shape, and that both NewRandomLevel and
 * NextLevel replace it. The Shape helpers turn block positions into order-independent string keys
 * so shapes can be compared.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RandomLevelTests
{
    /// <summary>
    /// Maps a rotation index to its move cost: 0–3 cost 1, 4–13 cost 2, 14–21 cost 3, higher cost
    /// 4; index 13 gives 2 and index 14 gives 3.
    /// </summary>
    static int Steps(int index) => index <= 3 ? 1 : index <= 13 ? 2 : index <= 21 ? 3 : 4;

    /// <summary>
    /// Sorting the ToString forms makes the key ignore block order, so two lists holding the same
    /// positions produce the same string.
    /// </summary>
    static string Shape(IEnumerable<Vector3> blocks) => string.Join(" ", blocks.Select(b => b.ToString()).OrderBy(s => s));

    static string PlayerShape => Shape(GameSession.Find<RotatePlayer>().GetPlayerList());

    [Fact]
    public void RandomLevelBuildsAnAsymmetricShapeThatRestartKeepsAndNewLevelsReplace()
    {
        using var game = GameSession.AtMenu("LevelsUnlocked\ti\t61");
        Assert.Contains("[RandomLevel: random level]", game.Run("click Play", "wait 3", "show"));
        Assert.Contains("Level: \"random level\"", game.Run("click RandomLevel", "wait 3", "show"));

        int dimension = LevelManager.instance.GetDimension();
        Assert.Contains(dimension, new[] { 3, 5 });
        var blocks = GameSession.Find<RotatePlayer>().GetPlayerList().ToList();
        // dimension / 2 is integer division, so a 3-cube allows coordinates -1 to 1 and a 5-cube
        // allows -2 to 2.
        Assert.All(blocks, b => Assert.True(Mathf.Abs(b.x) <= dimension / 2 && Mathf.Abs(b.y) <= dimension / 2 && Mathf.Abs(b.z) <= dimension / 2));
        // Each rotated position is rounded back to whole numbers; any rotation that maps the shape
        // onto itself would make it symmetric and fail the test.
        foreach (Vector3 rotation in BlockManager.instance.GetUniqueRotations())
            Assert.NotEqual(Shape(blocks), Shape(blocks.Select(b => Quaternion.Euler(rotation) * b)
                .Select(b => new Vector3(Mathf.Round(b.x), Mathf.Round(b.y), Mathf.Round(b.z)))));

        LevelSettings settings = BlockManager.instance.GetLevelSettings()[0];
        int moves = settings.maxMovesPerStar[2];
        Assert.Contains(moves, new[] { 20, 30, 40, 50 });
        // With moves 30 the limits are 38, 34 and 30.
        Assert.Equal(new[] { moves + 8, moves + 4, moves }, settings.maxMovesPerStar);
        Assert.Equal(moves, settings.rotations.Sum(Steps));

        string shape = PlayerShape;
        game.Run("suspend", "click Restart", "wait 3");
        Assert.Equal(shape, PlayerShape);
        game.Run("click NewRandomLevel", "wait 3");
        // The left argument is read before the assignment, so the old shape is compared with the
        // new one, and shape then holds the new one for the check at 46.
        Assert.NotEqual(shape, shape = PlayerShape);

        game.SolveLevel();
        Assert.Contains("Title: \"random level / completed\"", game.Show());
        game.Run("click NextLevel", "wait 3");
        Assert.Equal("Main", GameSession.Scene);
        Assert.NotEqual(shape, PlayerShape);
    }
}
