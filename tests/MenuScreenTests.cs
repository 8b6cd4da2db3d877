/*
 * Opens the Shop, Settings and Stats screens from the menu and checks what they show and save.
 * Open clicks the menu button named after the screen and checks that the scene of that name
 * loaded. Content is the transform whose children are the shop's colour buttons. The settings test
 * relaunches the program on the same prefs file to check that choices persist.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuScreenTests
{
    static GameSession Open(string screen, params string[] prefs)
    {
        var game = GameSession.AtMenu(prefs);
        game.Run("click " + screen, "wait 3");
        Assert.Equal(screen, GameSession.Scene);
        return game;
    }

    static Transform Content => GameObject.Find("Content").transform;

    [Fact]
    public void ShopPreviewsBuysAndSelectsBlocksThatColourTheMenu()
    {
        using var game = Open("Shop");
        var buttons = Content.Cast<Transform>().ToList();
        Assert.Equal(new[] { "ColorWhite", "ColorRed", "ColorGreen", "ColorBlue", "ColorGold" }, buttons.Select(b => b.name));
        // The gold block costs 400, more than the starting 100, and its button is drawn half
        // transparent.
        Assert.Equal(0.5f, buttons[4].GetComponent<Image>().color.a);
        Assert.Equal("400", buttons[4].Find("CostBackground").Find("Cost").GetComponent<TMPro.TextMeshProUGUI>().text);
        // White is already owned, so its price tag is hidden.
        Assert.False(buttons[0].Find("CostBackground").gameObject.activeSelf);

        string gold = game.Run("click ColorGold", "click Buy", "show");
        Assert.Contains("[Buy: buy (off)]", gold);
        Assert.Equal(100, SettingsManager.instance.GetGold());
        // Clicking an unowned colour only previews it on the rotator. The selected block stays
        // white and Buy stays off.
        Assert.Equal("ColorGoldBlock(Clone)", GameObject.Find("Rotator").transform.GetChild(0).name);
        Assert.Equal("ColorWhite", PlayerPrefs.GetString("SelectedBlockName"));

        Assert.Contains("[Buy: buy]", game.Run("click ColorRed", "show"));
        string bought = game.Run("click Buy", "show");
        // Red costs 50 of the 100 gold. After buying, the Buy button is gone and red becomes the
        // selected block.
        Assert.Equal(50, SettingsManager.instance.GetGold());
        Assert.Contains("[ColorRed]", bought);
        Assert.DoesNotContain("[Buy", bought);
        Assert.Equal("ColorRed", PlayerPrefs.GetString("SelectedBlockName"));

        game.Run("click Back", "wait 3");
        BlockData red = SettingsManager.instance.GetSelectedBlockData();
        // Back on the menu, the title takes the colour of the selected block's first effect
        // material, and the background takes its button texture.
        Assert.Equal(red.blockAddedEffectMaterial[0].color, GameObject.Find("Title").GetComponent<TMPro.TextMeshProUGUI>().color);
        Assert.Same(red.buttonImage.texture, BackgroundManager.instance.defaultBackgroundMaterial.mainTexture);
    }

    [Fact]
    public void SettingsSwitchControlThemeVolumesAndLanguageAndKeepThem()
    {
        using var game = Open("Settings", "LevelsUnlocked\ti\t16");
        Assert.False(GameObject.Find("DarkTheme").GetComponent<Shadow>().enabled);
        // Each theme button sets the camera background's red channel: 0.25, 0.5 and 0 in that
        // order.
        foreach (var (button, grey) in new[] { ("DarkTheme", 0.25f), ("GrayTheme", 0.5f), ("LightTheme", 0f) })
        {
            game.Run("click " + button);
            Assert.Equal(grey, Camera.main.backgroundColor.r);
        }
        Assert.False(GameObject.Find("DarkTheme").GetComponent<Shadow>().enabled);
        game.Run("click DarkTheme");
        Assert.True(GameObject.Find("GrayTheme").GetComponent<Shadow>().enabled);

        game.Run("click SwipeControl", "click English", "slide SoundVolumeSlider 0.25", "slide MusicVolumeSlider 0.5");
        AudioSource[] sources = AudioManager.instance.gameObject.GetComponents<AudioSource>();
        // Each slider value is scaled by 0.8: music 0.5 gives the first source 0.4, and sound 0.25
        // gives every other source 0.2.
        Assert.Equal(0.8f * 0.5f, sources[0].volume);
        Assert.All(sources.Skip(1), s => Assert.Equal(0.8f * 0.25f, s.volume));
        Assert.Contains("german: \"Einstellungen\"", game.Show());

        // Relaunching starts the program on the same prefs file, so everything below must survive
        // a restart.
        game.Relaunch();
        string settings = game.Run("wait 3", "click Settings", "wait 3", "show");
        Assert.Contains("[TapControl", settings);
        Assert.Contains("[GrayTheme", settings);
        Assert.Contains("<SoundVolumeSlider 0.25>", settings);
        Assert.Contains("[German", settings);
        // The changed language carries into the Endless start prompt.
        Assert.Contains("Text: \"zum starten tippen\"", game.Run("click Back", "wait 3", "click Endless", "wait 3", "click Easy", "wait 3", "show"));
    }

    [Fact]
    public void StatisticsOfANewPlayerAreZero()
    {
        using var game = Open("Stats");
        string stats = game.Show();
        Assert.Contains("TotalMovesPerformed: \"0\"", stats);
        // With no time played the hours are left out and nothing is zero-padded.
        Assert.Contains("TotalTimePlayed: \"0min  0sec\"", stats);
        Assert.Contains("HighscoreEndlessHard: \"0\"", stats);
    }

    [Fact]
    public void StatisticsGroupThreeDigitsAndSplitTheTimePlayed()
    {
        using var game = Open("Stats", "TotalMovesPerformed\ti\t1000050", "TotalLevelsCompleted\ti\t1234",
            "TotalTimePlayed\ti\t3725", "HighscoreEndlessNormal\ti\t42");
        string stats = game.Show();
        // Digits are grouped in threes with spaces and end in a space, so 1000050 shows as "1 000
        // 050 ".
        Assert.Contains("TotalMovesPerformed: \"1 000 050 \"", stats);
        Assert.Contains("TotalLevelsCompleted: \"1 234 \"", stats);
        // 3725 seconds is 3600 + 120 + 5, so 1 h, 2 min and 5 s, with minutes and seconds padded
        // to two digits.
        Assert.Contains("TotalTimePlayed: \"1h  02min  05sec\"", stats);
        Assert.Contains("HighscoreEndlessNormal: \"42\"", stats);
    }
}
