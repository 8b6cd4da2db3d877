/*
 * Checks the first-launch flow. The splash fades to a menu whose version notes show once, and
 * Escape returns from level select and quits from the menu. Level select holds 120 buttons with
 * only the first open, and choosing level 1 starts Level mode.
 */
using System.Linq;
using StandIn;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashFadesToTheMenuWhereVersionNotesShowOnceAndEscapeQuits()
    {
        using var game = new GameSession();
        Assert.Equal("Splash", GameSession.Scene);
        string menu = game.Run("wait 3", "show");
        Assert.Equal("Menu", GameSession.Scene);
        // On a first launch the menu shows the version notes with a Close button and an unlock
        // hint in place of the Endless button.
        Assert.Contains("Version: \"version 1.9\"", menu);
        Assert.Contains("[Close: close]", menu);
        Assert.Contains("EndlessUnlockText", menu);
        Assert.DoesNotContain("[Endless", menu);

        game.Run("click Close", "click Play", "wait 3");
        Assert.Equal("SelectLevel", GameSession.Scene);
        game.Run("key Escape", "wait 3");
        Assert.Equal("Menu", GameSession.Scene);

        game.Relaunch();
        // After a relaunch the notes stay hidden.
        Assert.DoesNotContain("[Close: close]", game.Run("wait 3", "show"));
        // On the menu, Execute returns false for Escape and the engine records a quit request.
        Assert.False(new CommandInterpreter().Execute("key Escape"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void LevelSelectShowsEveryLevelAndStartsTheFirst()
    {
        using var game = new GameSession();
        string select = game.Run("wait 3", "click Close", "click Play", "wait 3", "show");
        var buttons = Engine.FindAll<Button>().Where(b => b.name == "LevelButton(Clone)").ToList();
        // 120 levels at three stars each make the 360 total.
        Assert.Equal(120, buttons.Count);
        Assert.True(buttons[0].interactable);
        Assert.False(buttons[1].interactable);
        Assert.Contains("TotalStars: \"0 / 360\"", select);
        Assert.Contains("RandomLevelUnlockText", select);
        Assert.DoesNotContain("[RandomLevel", select);

        // Level 2 is locked, so clicking it leaves the scene on SelectLevel.
        game.Run("click 2", "wait 3");
        Assert.Equal("SelectLevel", GameSession.Scene);
        string level = game.Run("click 1", "wait 3", "show");
        Assert.Equal("Main", GameSession.Scene);
        Assert.Equal("Level", LevelManager.instance.GetMode());
        Assert.Contains("Level: \"level 1\"", level);
    }
}
