/*
 * Plays numbered levels from the level select and checks moves, stars, gold, unlocks, hints, tap
 * control and pausing. StartLevel reaches the menu through GameSession.AtMenu, clicks Play and
 * then the button named after the level. Extra prefs strings, in the file's tab-separated form,
 * unlock levels, set gold or pick the control type first.
 */
using System.Linq;
using StandIn;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    static GameSession StartLevel(int level, params string[] prefs)
    {
        var game = GameSession.AtMenu(prefs);
        game.Run("click Play", "wait 3", "click " + level, "wait 3");
        Assert.Equal(level, LevelManager.instance.GetLevel());
        return game;
    }

    [Fact]
    public void FirstLevelTeachesRightThenLeftAndUnlocksTheSecond()
    {
        using var game = StartLevel(1);
        game.Swipe("left");
        // On level 1 a left swipe first is not counted as a move.
        Assert.Equal(0, GameSession.Find<MovesManager>().GetMoves());
        game.Swipe("right", "right", "right", "right", "left", "left", "left", "left");
        string done = game.Run("wait 3", "show");
        Assert.Contains("Title: \"level 1 / completed\"", done);
        // Four rights and four lefts clear the level with all three stars, adding 2 gold to the
        // starting 100.
        Assert.Contains("(Star1) (Star2) (Star3)", done);
        Assert.Contains("Text: \"+2\"", done);
        Assert.Contains("Gold: \"102\"", done);
        Assert.Equal(2, LevelManager.instance.GetLevelsUnlocked());

        Assert.Contains("Level: \"level 2\"", game.Run("click NextLevel", "wait 3", "show"));
        game.Run("click BackButton", "wait 3");
        // The second level button (index 1) is now pressable after returning to the level select.
        Assert.True(Engine.FindAll<Button>().Where(b => b.name == "LevelButton(Clone)").ElementAt(1).interactable);
    }

    [Fact]
    public void TooManyMovesFailTheLevelWithoutStarsGoldOrUnlock()
    {
        using var game = StartLevel(4, "LevelsUnlocked\ti\t4");
        // Each pair is the moves wasted in that round and the star preview expected afterwards.
        // After 10 moves "(Stars3)" shows, after 11 "(Stars2)", after 15 "(Stars1)", and after 19
        // no preview at all.
        foreach (var (moves, preview) in new[] { (10, "(Stars3)"), (1, "(Stars2)"), (4, "(Stars1)"), (4, "Stars") })
        {
            game.Waste(moves);
            string shown = game.Show();
            // For the last round, whose preview is just "Stars", the check flips to require that
            // no preview shows.
            Assert.Equal(preview != "Stars", shown.Contains(preview));
            Assert.DoesNotContain("HelpButtonEndless", shown);
            // Level mode offers neither the Endless help button nor a timer.
            Assert.DoesNotContain("Time:", shown);
        }
        game.SolveLevel();
        string done = game.Show();
        Assert.Contains("Title: \"level 4 / failed\"", done);
        Assert.DoesNotContain("(Star1)", done);
        Assert.DoesNotContain("NextLevel", done);
        // A failed level leaves gold at 100 and the unlock count at 4.
        Assert.Equal(100, SettingsManager.instance.GetGold());
        Assert.Equal(4, LevelManager.instance.GetLevelsUnlocked());
    }

    [Fact]
    public void TapControlTurnsTheShapeByTapsAroundIt()
    {
        using var game = StartLevel(8, "LevelsUnlocked\ti\t8", "ControlType\ti\t1");
        var player = GameSession.Find<RotatePlayer>();
        // The screen is 1080 by 1920, so its centre is (540, 960). Taps left, right, above and
        // below that centre are paired with the swipe they must equal; screen y grows upward, so
        // 1300 is above.
        foreach (var (tap, swipe) in new[] { ("240 960", "left"), ("840 960", "right"), ("540 1300", "up"), ("540 600", "down") })
        {
            var expected = Solver.Turn(player.GetPlayerList(), swipe);
            game.Run("touch " + tap, "wait 1.1");
            Assert.Equal(expected.OrderBy(v => v.ToString()), player.GetPlayerList().OrderBy(v => v.ToString()));
        }
        // Each tap counts as one move.
        Assert.Equal(4, GameSession.Find<MovesManager>().GetMoves());
    }

    [Fact]
    public void HintCostsTenGoldAndShowsThePerfectMoveForTenMoves()
    {
        using var game = StartLevel(4, "LevelsUnlocked\ti\t4");
        string hinted = game.Run("click HelpButtonLevel", "show");
        Assert.Equal(90, SettingsManager.instance.GetGold());
        Assert.Contains("Text: \"-10\"", hinted);

        // After nine arrow-guided swipes the hint must still show, so it lasts ten moves.
        game.FollowArrow(9);
        Assert.Contains("PerfectMoveText", game.Show());
        game.Waste(1);
        string after = game.Show();
        Assert.DoesNotContain("PerfectMoveText", after);
        // The tenth move ends the hint and puts the hint button back.
        Assert.Contains("[HelpButtonLevel: hint]", after);

        // A second hint at 80 gold leads the shape for ten more swipes, enough to finish level 4.
        game.Run("click HelpButtonLevel");
        game.FollowArrow(10);
        Assert.Contains("Title: \"level 4 / completed\"", game.Run("wait 3", "show"));
    }

    [Fact]
    public void FollowingTheArrowClearsLevelThreeWithinItsThreeStarLimit()
    {
        using var game = StartLevel(3, "LevelsUnlocked\ti\t3");
        // The loop stops early once the game is over, so up to 20 arrow swipes suffice for three
        // stars here.
        game.FollowArrow(20);
        string done = game.Run("wait 3", "show");
        Assert.Contains("Title: \"level 3 / completed\"", done);
        Assert.Contains("(Star1) (Star2) (Star3)", done);
    }

    [Fact]
    public void TheFewestSwipesClearLevelTenWithThreeStars()
    {
        using var game = StartLevel(10, "LevelsUnlocked\ti\t10");
        game.SolveLevel();
        string done = game.Show();
        // Level 10's fewest swipes, as found by Solver, are 10 and equal the three-star limit.
        Assert.Contains("MovesNeeded: \"10\"", done);
        Assert.Contains("Star3Limit: \"10\"", done);
        Assert.Contains("(Star1) (Star2) (Star3)", done);
    }

    [Fact]
    public void HintIsNotInteractableUnderTenGold()
    {
        using var game = StartLevel(4, "LevelsUnlocked\ti\t4", "Gold\ti\t9");
        // With 9 gold the button shows as off and a click leaves the gold untouched.
        Assert.Contains("[HelpButtonLevel: hint (off)]", game.Run("click HelpButtonLevel", "show"));
        Assert.Equal(9, SettingsManager.instance.GetGold());
    }

    [Fact]
    public void PauseContinueRestartMenuAndBack()
    {
        using var game = StartLevel(5, "LevelsUnlocked\ti\t5");
        game.Run("click BackButton", "wait 3");
        Assert.Equal("SelectLevel", GameSession.Scene);

        game.Run("click 5", "wait 3", "suspend");
        var manager = GameSession.Find<GameManager>();
        Assert.True(manager.IsPaused());
        game.Run("click Continue");
        Assert.False(manager.IsPaused());
        game.Swipe(Solver.Miss());
        Assert.True(GameSession.Find<GameManager>().IsRunning());
        game.Run("click PauseButton");
        Assert.Contains("[Continue: continue]", game.Show());
        // Escape resumes a paused game and pauses a running one.
        game.Run("click Continue", "key Escape");
        Assert.False(manager.IsPaused());
        game.Swipe(Solver.Miss());
        game.Run("key Escape");
        Assert.True(manager.IsPaused());

        // In level mode, Restart from the pause panel reloads Main at once, without the
        // confirmation that Endless asks for.
        game.Run("click Restart", "wait 3");
        Assert.Equal(0, GameSession.Find<MovesManager>().GetMoves());
        Assert.Equal("Main", GameSession.Scene);
        // Menu from a suspended level goes back to the level select, not to the main menu.
        game.Run("wait 3", "suspend", "click Menu", "wait 3");
        Assert.Equal("SelectLevel", GameSession.Scene);
    }
}
