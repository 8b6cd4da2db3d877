/*
 * Drives a game session through menu commands and checks platform service hooks. These cover
 * achievement and leaderboard reports, a rating prompt counted over played rounds, a wind gust
 * spawned by menu swipes, and development tools for levels, shop, gold and hints. Assertions read
 * the text returned by Run, the session's Printed output, PlayerPrefs and scene objects.
 */
using System.Linq;
using System.Text.RegularExpressions;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// The swipe list PlayRound plays on level 1: four right, then four left.
    /// </summary>
    static readonly string[] FirstLevel = { "right", "right", "right", "right", "left", "left", "left", "left" };

    // Plays level 1 from the menu to its level-complete screen: one round.
    static string PlayRound(GameSession game) =>
        game.Run("click Play", "wait 3", "click 1", "wait 3") + game.Swipe(FirstLevel)
        + game.Run("wait 3", "show", "click Menu", "wait 3", "click Back", "wait 3");

    [Fact]
    public void ClearingLevelThreeAndAnEndlessHighscoreReachTheirRegisteredEntries()
    {
        using var game = GameSession.AtMenu("LevelsUnlocked\ti\t3", "EndlessModeUnlocked\ti\t1");
        game.Run("click Play", "wait 3", "click 3", "wait 3");
        game.SolveLevel();
        // Read from game.Printed, the session's output, rather than from the return of a single
        // Run call.
        Assert.Contains("Play Games: achievement " + GPGSIds.achievement_tutorial_finished + " 100%", game.Printed);

        game.Run("click Menu", "wait 3", "click Back", "wait 3", "click Endless", "wait 3", "click Hard", "wait 3");
        game.Solve();
        // The score report is expected only in the output of the 70-second wait after solving.
        Assert.Contains("Play Games: score 1 on " + GPGSIds.leaderboard_highscore_hard, game.Run("wait 70"));

        game.Run("click Menu", "wait 3");
        // Both the Achievements and Leaderboard screens print indented entries, each an id
        // followed by its value.
        Assert.Contains("  " + GPGSIds.achievement_tutorial_finished + " 100%", game.Run("click Achievements"));
        string boards = game.Run("click Leaderboard");
        Assert.Contains("  " + GPGSIds.leaderboard_highscore_hard + " 1", boards);
        Assert.Contains("  " + GPGSIds.leaderboard_levels_completed + " 1", boards);
    }

    [Fact]
    public void RatingPromptShowsAfterTwentyRoundsUntilAnswered()
    {
        using var game = GameSession.AtMenu("LevelsPlayed\ti\t18");
        // Starting from 18 played, the first round shows no prompt and the second shows Later;
        // answering Later puts LevelsPlayed back to 0.
        Assert.DoesNotContain("[Later: later]", PlayRound(game));
        Assert.Contains("[Later: later]", PlayRound(game));
        game.Run("click Later");
        Assert.Equal(0, PlayerPrefs.GetInt("LevelsPlayed"));

        // With 19 stored, one round after a relaunch brings up Yes again, and Yes opens a market
        // URL.
        PlayerPrefs.SetInt("LevelsPlayed", 19);
        game.Relaunch();
        game.Run("wait 3");
        Assert.Contains("[Yes: yes]", PlayRound(game));
        Assert.Contains("open URL market://details?id=", game.Run("click Yes"));

        PlayerPrefs.SetInt("LevelsPlayed", 30);
        game.Relaunch();
        // After Yes was answered, even a stored count of 30 shows no Yes within one round.
        Assert.DoesNotContain("[Yes: yes]", game.Run("wait 3") + PlayRound(game));

        // A different SavedVersion brings back the version notes on relaunch, closed here before
        // playing. No stays hidden for 19 rounds, shows on the 20th, and answering it stores
        // HasRated as 1.
        PlayerPrefs.SetFloat("SavedVersion", 1.8f);
        game.Relaunch();
        game.Run("wait 3", "click Close");
        for (int round = 1; round < 20; round++) Assert.DoesNotContain("[No: no]", PlayRound(game));
        Assert.Contains("[No: no]", PlayRound(game));
        game.Run("click No");
        Assert.Equal(1, PlayerPrefs.GetInt("HasRated"));
    }

    [Fact]
    public void ASwipeOnTheMenuSendsAShortGustAndATapNone()
    {
        using var game = GameSession.AtMenu();
        Transform background = BackgroundManager.instance.transform;
        game.Run("touch 540 960");
        // A tap adds no child to the background, a swipe adds one, and it is gone again after 0.15
        // seconds.
        Assert.Equal(1, background.childCount);
        game.Run("swipe up");
        Assert.Equal(2, background.childCount);
        WindZone wind = background.GetChild(1).GetChild(0).GetComponent<WindZone>();
        // Expected magnitude is 0.78125, compared to four decimal places.
        Assert.Equal(300f / 1920f * 10f * 0.5f, wind.windPulseMagnitude, 4);
        game.Run("wait 0.15");
        Assert.Equal(1, background.childCount);
    }

    [Fact]
    public void DevelopmentModePrintsThreeLevelsOfOneRandomShape()
    {
        using var game = GameSession.AtMenu();
        LevelManager.instance.StartDevelopmentMode();
        string printed = game.Run("wait 3");
        Assert.Equal("Main", GameSession.Scene);
        Assert.Equal(5, LevelManager.instance.GetDimension());
        // The development level is a 5-cube holding 19 player blocks.
        Assert.Equal(19, GameSession.Find<RotatePlayer>().GetPlayerList().Count);
        // Three printed blocks lines that are all equal show that the three levels share one
        // shape.
        var shapes = Regex.Matches(printed, "levelSetting.blocks = .*").Select(m => m.Value).ToList();
        Assert.Equal(3, shapes.Count);
        Assert.Single(shapes.Distinct());
        Assert.Equal(3, Regex.Matches(printed, "levelSetting.dimension = 5;").Count);
    }

    [Fact]
    public void DevelopmentToolsChangeLevelsShopGoldAndHints()
    {
        using var game = GameSession.AtMenu();
        LevelManager.instance.UnlockAllLevels();
        LevelManager.instance.RandomStars();
        string select = game.Run("click Play", "wait 3", "show");
        Assert.DoesNotContain("(off)", select);
        Assert.Contains("[RandomLevel", select);
        // 360 is the star total across all levels; after RandomStars it is no longer 0.
        Assert.DoesNotContain("TotalStars: \"0 / 360\"", select);

        LevelManager.instance.ResetLevels();
        Assert.Contains("TotalStars: \"0 / 360\"", game.Run("click Back", "wait 3", "click Play", "wait 3", "show"));
        // After ResetLevels only one level button stays interactable.
        Assert.Single(Engine.FindAll<Button>(), b => b.name == "LevelButton(Clone)" && b.interactable);

        SettingsManager.instance.UnlockAllBlocks();
        SettingsManager.instance.ResetGold();
        string shop = game.Run("click Back", "wait 3", "click Shop", "wait 3", "show");
        Assert.Contains("[ColorGold]", shop);
        Assert.Contains("Gold: \"0\"", shop);
        SettingsManager.instance.ResetShop();
        // ResetShop brings back the ColorGold price label of 400 after UnlockAllBlocks had removed
        // it.
        Assert.Contains("[ColorGold: 400]", game.Run("click Back", "wait 3", "click Shop", "wait 3", "show"));

        LevelManager.instance.UnlockAllLevels();
        SettingsManager.instance.SetShowPerfectMove(1);
        // With SetShowPerfectMove(1), level 5 shows a PerfectMoveText label.
        Assert.Contains("PerfectMoveText: \"", game.Run("click Back", "wait 3", "click Play", "wait 3", "click 5", "wait 3", "show"));
    }
}
