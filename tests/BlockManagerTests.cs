/*
 * Checks that BlockManager's random level generator returns rotation indices from 0 to 22 whose
 * swipe costs add up to exactly the moves asked, over 50 runs for each of eight move counts.
 */
using System.Linq;
using Xunit;

public class BlockManagerTests
{
    /// <summary>
    /// Swipe cost of a rotation index: 0 to 3 cost 1, 4 to 13 cost 2, 14 to 21 cost 3, and higher
    /// cost 4, so {2, 5} sums to 3 moves.
    /// </summary>
    static int Steps(int index) => index <= 3 ? 1 : index <= 13 ? 2 : index <= 21 ? 3 : 4;

    [Fact]
    public void RandomLevelRotationsTotalExactlyTheMovesAsked()
    {
        using var game = new GameSession();
        game.Run("wait 0.1");
        foreach (int moves in new[] { 1, 2, 3, 5, 20, 30, 40, 50 })
            for (int run = 0; run < 50; run++)
            {
                int[] rotations = BlockManager.instance.GenerateRandomLevel(moves);
                Assert.All(rotations, r => Assert.InRange(r, 0, 22));
                Assert.Equal(moves, rotations.Sum(Steps));
            }
    }
}
