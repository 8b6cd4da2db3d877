/*
 * Plays the Endless mode through GameSession and checks its timer, points, gold, help button, grid
 * growth and confirmation dialogs. StartEndless saves 16 unlocked levels before reaching the menu,
 * then picks a difficulty. Solver supplies the swipes that reach or miss the current target, so
 * each test can score or waste moves on purpose.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class EndlessTests
{
    static GameSession StartEndless(string difficulty, params string[] prefs)
    {
        // The unlock count is appended to any prefs the caller passes; GameSession.AtMenu then
        // adds the saved version.
        var game = GameSession.AtMenu(prefs.Append("LevelsUnlocked\ti\t16").ToArray());
        game.Run("click Endless", "wait 3", "click " + difficulty, "wait 3");
        Assert.Equal("Endless", LevelManager.instance.GetMode());
        return game;
    }

    /// <summary>
    /// Reads the number before the first space of the timer text, parsed with the invariant culture
    /// so "59.5" reads the same on any machine.
    /// </summary>
    static float TimeLeft => float.Parse(GameSession.Find<TimeManager>().timeText.text.Split(' ')[0], CultureInfo.InvariantCulture);

    [Fact]
    public void EasyCountsDownWhilePlayingAddsTimeAndPointsAndEndsWithAHighscore()
    {
        using var game = StartEndless("Easy");
        game.Run("wait 2");
        // Still 60 after two seconds, so the clock has not yet started falling before the first
        // swipe.
        Assert.Equal(60f, TimeLeft);

        for (int point = 1; point <= 4; point++)
        {
            var path = Solver.Path();
            // All swipes but the last leave the target unmatched, so the time measured next covers
            // only the scoring swipe.
            game.Swipe(path.Take(path.Count - 1).ToArray());
            float before = TimeLeft;
            game.Swipe(path.Last());
            // The range rather than an exact gain allows for the clock still counting down during
            // the 1.1-second wait after the swipe.
            Assert.InRange(TimeLeft - before, 1.7f, 1.95f);
            Assert.Equal(point, GameSession.Find<ScoreManager>().GetScore());
            // Gold stays at the starting 100 for three points and reaches 101 at the fourth.
            Assert.Equal(point == 4 ? 101 : 100, SettingsManager.instance.GetGold());
        }

        // Waits until 9 seconds are left. At that point the flash panel must be showing, and ten
        // more seconds end the run.
        game.Run("wait " + (TimeLeft - 9).ToString(CultureInfo.InvariantCulture));
        Assert.Contains("(FlashPanel)", game.Show());
        string over = game.Run("wait 10", "show");
        Assert.Contains("ScoreReached: \"4\"", over);
        Assert.Contains("TimePlayed: \"", over);
        Assert.Contains("MovesPerformed: \"", over);
        // Every swipe came from Solver.Path, so no move counts as unnecessary and performance is
        // 100%.
        Assert.Contains("UnnecessaryMoves: \"0\"", over);
        Assert.Contains("Performance: \"100%\"", over);
        Assert.Equal(4, PlayerPrefs.GetInt("HighscoreEndlessEasy", 0));
        Assert.Contains("Play Games: score 4 on", over);

        // A restart reads the saved highscore of 4 back onto the new run's screen.
        Assert.Contains("Highscore: \"4\"", game.Run("click Restart", "wait 3", "show"));
    }

    [Fact]
    public void InverseTurnsEverySwipeTheOtherWayAndPaysEverySecondPoint()
    {
        using var game = StartEndless("Inverse");
        var player = GameSession.Find<RotatePlayer>();
        // Solver.Turn predicts a left turn. The swipe right must produce it, since Inverse mode
        // mirrors the direction.
        var expected = Solver.Turn(player.GetPlayerList(), "left");
        game.Swipe("right");
        // Block positions are compared sorted by their text, because the list order after a turn
        // is not part of the check.
        Assert.Equal(expected.OrderBy(v => v.ToString()), player.GetPlayerList().OrderBy(v => v.ToString()));

        while (GameSession.Find<ScoreManager>().GetScore() < 2) game.Solve(inverse: true);
        // Two points give one gold here, against four on Easy.
        Assert.Equal(101, SettingsManager.instance.GetGold());
    }

    [Fact]
    public void HelpShowsThePerfectMoveAfterEightMovesOnOneTarget()
    {
        using var game = StartEndless("Normal");
        game.Waste(7);
        // Seven misses on one target are not yet enough to offer help.
        Assert.DoesNotContain("HelpButtonEndless", game.Show());
        game.Waste(1);
        string help = game.Run("click HelpButtonEndless", "show");
        Assert.DoesNotContain("HelpButtonEndless", help);
        Assert.Contains("PerfectMoveText: \"", help);
        // Following the arrow for as many swipes as the solver's path is long must reach the
        // target.
        game.FollowArrow(Solver.Path().Count);
        Assert.Equal(1, GameSession.Find<ScoreManager>().GetScore());
    }

    [Fact]
    public void PointsAddBlocksUntilTheGridGrowsAndARestartStartsAtGridThree()
    {
        using var game = StartEndless("Easy");
        // Sets the shape-scrambling count to 1 before the first target is solved.
        GameSession.Find<RotatePlayer>().randomCount = 1;
        var build = GameSession.Find<BuildPlayer>();
        Assert.Equal(3, build.GetBlockAmount());
        game.Solve();
        game.Run("wait 2");
        // Each point adds one block to the shape and to the rotating player alike.
        Assert.Equal(4, build.GetBlockAmount());
        Assert.Equal(4, GameSession.Find<RotatePlayer>().GetPlayerList().Count);
        while (LevelManager.instance.GetDimension() == 3)
        {
            game.Solve();
            game.Run("wait 3");
        }
        // The grid goes straight from 3 to 5, at which point the shape holds 14 blocks.
        Assert.Equal(5, LevelManager.instance.GetDimension());
        Assert.Equal(14, build.GetBlockAmount());

        game.Run("click PauseButton", "click Restart");
        // In Endless a restart asks for confirmation first. Answering No returns to the pause
        // panel.
        Assert.True(GameSession.Find<GameManager>().restartConfirmationPanel.activeSelf);
        game.Run("click No");
        Assert.True(GameSession.Find<GameManager>().pausePanel.activeSelf);
        game.Run("click Restart", "click Yes", "wait 3");
        Assert.Equal(3, LevelManager.instance.GetDimension());
        Assert.Equal(3, GameSession.Find<BuildPlayer>().GetBlockAmount());

        // Suspending the app pauses the game, so Menu is clickable without the pause button and
        // also asks for confirmation.
        game.Run("suspend", "click Menu", "click No");
        Assert.True(GameSession.Find<GameManager>().pausePanel.activeSelf);
        game.Run("click Menu", "click Yes", "wait 3");
        Assert.Equal("Menu", GameSession.Scene);
    }
}
