/*
 * Holds the game's persistent settings, gold, statistics and block-shop state in static fields
 * behind one surviving object reached through instance. Start loads each persisted value from
 * PlayerPrefs with a default, and each persisting setter writes its value back under the same key
 * at once, so load and save key strings must stay identical. Block unlock flags are stored per
 * block as the block name plus "Unlocked", and UpdateBlockData copies them into the blockData
 * entries that the shop and title scripts read. Statistic increases also report Google Play
 * leaderboard scores and trigger achievement checks.
 */
using UnityEngine;

public class SettingsManager: MonoBehaviour
{
    /// <summary>
    /// Other scripts reach the settings through this field; it is null until the first
    /// SettingsManager's Awake runs.
    /// </summary>
    public static SettingsManager instance = null;
    /// <summary>
    /// Inspector-assigned block catalog; UpdateBlockData rewrites each entry's unlocked flag from
    /// PlayerPrefs, and entry 0 is the fallback for names not found.
    /// </summary>
    public BlockData[] blockData;
    /// <summary>
    /// The selected block is the one in use and is persisted; the displayed block is the one
    /// previewed in the shop and may be locked.
    /// </summary>
    private static string selectedBlockName;
    private static string displayedBlockName;

    // Currency
    private static int gold;

    // Statistics
    private static int totalMovesPerformed;
    private static int totalLevelsCompleted;
    private static int totalTimePlayed;
    private static int totalGoldEarned;

    // Controlls
    private static int controlType;

    // Sliders
    private static float soundVolume;
    private static float musicVolume;
    
    // Developer
    private static int showPerfectMove;
    private static int endlessModeUnlocked;
    private static int randomLevelUnlocked;

    // Screen
    private static float matchWidthOrHeight;

    // Scroll views
    private static int levelSelectScrollPosition;
    private static int shopScrollPosition;

    // Google Play Services
    private static bool isConnectedGooglePlayServices;

    // SavedVersion
    private static float currentVersion = 1.9f;
    /// <summary>
    /// Reads as 0 until SetSavedVersion has stored a value; currentVersion above is fixed in code
    /// and has no setter.
    /// </summary>
    private static float savedVersion;

    // Product type
    private static int development;

    // Theme
    private static int theme;

    // Language
    private static string language;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            // Keeps this object, and with it the blockData array, alive across scene loads.
            DontDestroyOnLoad(this);
        }
        else if (instance != this)
        {
            // A later copy removes its whole GameObject, so instance keeps pointing at the first
            // manager and its blockData.
            Destroy(gameObject);
        }
    }
    void Start()
    {
        // Defaults to "ColorWhite", the block UpdateBlockData always treats as unlocked; the
        // preview starts on the selected block.
        selectedBlockName = PlayerPrefs.GetString("SelectedBlockName", "ColorWhite");
        displayedBlockName = selectedBlockName;

        // A player with no saved balance starts with 100 gold.
        gold = PlayerPrefs.GetInt("Gold", 100);

        totalMovesPerformed = PlayerPrefs.GetInt("TotalMovesPerformed", 0);
        totalLevelsCompleted = PlayerPrefs.GetInt("TotalLevelsCompleted", 0);
        totalTimePlayed = PlayerPrefs.GetInt("TotalTimePlayed", 0);
        totalGoldEarned = PlayerPrefs.GetInt("TotalGoldEarned", 0);

        controlType = PlayerPrefs.GetInt("ControlType", 0);

        soundVolume = PlayerPrefs.GetFloat("SoundVolume", 0.5f);
        musicVolume = PlayerPrefs.GetFloat("MusicVolume", 0.5f);

        showPerfectMove = PlayerPrefs.GetInt("ShowPerfectMove", 0);
        endlessModeUnlocked = PlayerPrefs.GetInt("EndlessModeUnlocked", 0);
        randomLevelUnlocked = PlayerPrefs.GetInt("RandomLevelUnlocked", 0);

        savedVersion = PlayerPrefs.GetFloat("SavedVersion", 0f);

        theme = PlayerPrefs.GetInt("Theme", 0);

        // An empty stored language means none was chosen, so the device language's SystemLanguage
        // name, such as "English", is used; it is not saved until SetLanguage is called.
        language = PlayerPrefs.GetString("Language", string.Empty);
        if (language == string.Empty) language = Application.systemLanguage.ToString();

        // The float cast keeps the fraction of the height-to-width ratio: a 1920x1080 portrait
        // screen gives about 1.778 and picks 1, a 2400x1080 one gives about 2.22 and picks 0. The
        // value is recomputed on every start and never persisted.
        if ((float)Screen.height / Screen.width <= 1.78)
        {
            matchWidthOrHeight = 1f;
        }
        else
        {
            matchWidthOrHeight = 0f;
        }

        // Starts false on every launch and changes only through SetIsConnectedGooglePlayServices.
        isConnectedGooglePlayServices = false;

        // Copies the persisted unlock flags into the blockData entries.
        instance.UpdateBlockData();
    }
    public int GetControlType()
    {
        return controlType;
    }
    public void SetControlType(int _controlType)
    {
        controlType = _controlType;
        PlayerPrefs.SetInt("ControlType", controlType);
    }
    /// <summary>
    /// Only the passed object's name is used, so callers may pass a bare GameObject named after a
    /// block. A locked block becomes displayed but not selected, so the saved selection stays on
    /// the previous block; the preview and the background image are then refreshed.
    /// </summary>
    public void SetBlockName(GameObject button)
    {
        displayedBlockName = button.name;

        if (instance.GetDisplayedBlockData().unlocked)
        {
            selectedBlockName = displayedBlockName;
        }

        PlayerPrefs.SetString("SelectedBlockName", selectedBlockName);

        DisplayBlock();
        BackgroundManager.instance.UpdateBackgroundImage();
    }
    /// <summary>
    /// Replaces the preview under the scene object named "Rotator" and refreshes the ShopCanvas buy
    /// button, so it only works while both objects are in the scene. Destroy removes the old
    /// children at the end of the frame, so old and new previews coexist until then.
    /// </summary>
    public void DisplayBlock()
    {
        Transform parent = GameObject.Find("Rotator").GetComponent<Transform>();
        foreach (Transform child in parent.transform)
        {
            Destroy(child.gameObject);
        }
        BlockData tmp = instance.GetDisplayedBlockData();
        Object.Instantiate(tmp.prefab, parent);
        GameObject.Find("ShopCanvas").GetComponent<ShopCanvas>().UpdateBuyButton();
    }
    /// <summary>
    /// Linear search by name; a name not in the catalog falls back to the first entry, and an empty
    /// catalog returns null.
    /// </summary>
    public BlockData GetDisplayedBlockData()
    {   
        foreach (BlockData i in blockData)
        {
            if (i.name == displayedBlockName)
            {
                return i;
            }
        }
        if (blockData.Length > 0) return blockData[0];
        return null;
    }
    /// <summary>
    /// Same lookup and fallbacks as GetDisplayedBlockData, keyed on the selected name.
    /// </summary>
    public BlockData GetSelectedBlockData()
    {   
        foreach (BlockData i in blockData)
        {
            if (i.name == selectedBlockName)
            {
                return i;
            }
        }
        if (blockData.Length > 0) return blockData[0];
        return null;
    }
    /// <summary>
    /// Returns the array itself, so callers see later changes to the unlocked flags.
    /// </summary>
    public BlockData[] GetBlockData()
    {
        return blockData;
    }
    public int GetBlockAmount()
    {
        return blockData.Length;
    }
    /// <summary>
    /// Locks every block except "ColorWhite" in PlayerPrefs and refreshes the flags; gold and the
    /// selected name are left unchanged.
    /// </summary>
    public void ResetShop()
    {
        foreach(BlockData i in blockData)
        {
            if (i.name != "ColorWhite")
            {
                PlayerPrefs.SetInt(i.name + "Unlocked", 0);
            }
        }
        instance.UpdateBlockData();
    }
    public void UnlockAllBlocks()
    {
        foreach(BlockData i in blockData)
        {
            PlayerPrefs.SetInt(i.name + "Unlocked", 1);
        }
        instance.UpdateBlockData();
    }
    /// <summary>
    /// Sets the flag and persists it; the following UpdateBlockData rereads all flags from
    /// PlayerPrefs, so the stored value is what counts. A name not in the catalog changes nothing.
    /// </summary>
    public void UnlockBlock(string blockName)
    {
        foreach(BlockData i in blockData)
        {
            if (i.name == blockName)
            {
                i.unlocked = true;
                PlayerPrefs.SetInt(i.name + "Unlocked", 1);
            }
        }
        instance.UpdateBlockData();
    }
    /// <summary>
    /// "ColorWhite" is unlocked unconditionally; any other block is unlocked only when its stored
    /// flag is exactly 1, and a missing key reads as 0.
    /// </summary>
    public void UpdateBlockData()
    {
        foreach(BlockData i in blockData)
        {
            if (i.name == "ColorWhite")
            {
                i.unlocked = true;
            }
            else if (PlayerPrefs.GetInt(i.name + "Unlocked", 0) == 1)
            {
                i.unlocked = true;
            }
            else
            {
                i.unlocked = false;
            }
        }
    }
    /// <summary>
    /// Counts the flags currently held in blockData, as last set by UpdateBlockData or UnlockBlock.
    /// </summary>
    public int GetUnlockedBlockAmount()
    {
        int amount = 0;
        foreach(BlockData i in blockData)
        {
            if (i.unlocked) amount++;
        }
        return amount;
    }
    /// <summary>
    /// Adding the negated balance brings gold to 0 through the same save path; with a positive
    /// balance the amount is negative, so total gold earned stays as it is.
    /// </summary>
    public void ResetGold()
    {
        instance.AddGold(-gold);
    }
    /// <summary>
    /// Negative amounts spend gold and are saved but not counted as earned; positive amounts also
    /// go to IncreaseTotalGoldEarned. E.g. gold 100 and AddGold(25) give 125 and raise total earned
    /// by 25.
    /// </summary>
    public void AddGold(int addedGold)
    {
        gold += addedGold;
        PlayerPrefs.SetInt("Gold", gold);
        if (addedGold > 0) instance.IncreaseTotalGoldEarned(addedGold);
    }
    public int GetGold()
    {
        return gold;
    }
    public int GetTotalMovesPerformed()
    {
        return totalMovesPerformed;
    }
    /// <summary>
    /// Persists the new total, reports it as the absolute leaderboard score with the result
    /// ignored, then asks GooglePlayManager to check achievements.
    /// </summary>
    public void IncreaseTotalMovesPerformed(int addedMoves)
    {
        totalMovesPerformed += addedMoves;
        PlayerPrefs.SetInt("TotalMovesPerformed", totalMovesPerformed);
        // Send to Google Play Leaderboard
        Social.ReportScore(totalMovesPerformed, GPGSIds.leaderboard_moves_performed, (bool success) => {});
        GooglePlayManager.instance.CheckAchievements();
    }
    public int GetTotalLevelsCompleted()
    {
        return totalLevelsCompleted;
    }
    /// <summary>
    /// Same persist, report and achievement sequence as IncreaseTotalMovesPerformed.
    /// </summary>
    public void IncreaseTotalLevelsCompleted(int addedLevels)
    {
        totalLevelsCompleted += addedLevels;
        PlayerPrefs.SetInt("TotalLevelsCompleted", totalLevelsCompleted);
        // Send to Google Play Leaderboard
        Social.ReportScore(totalLevelsCompleted, GPGSIds.leaderboard_levels_completed, (bool success) => {});
        GooglePlayManager.instance.CheckAchievements();
    }
    public int GetTotalTimePlayed()
    {
        return totalTimePlayed;
    }
    /// <summary>
    /// Unlike the other totals, time played is only persisted, with no leaderboard report or
    /// achievement check.
    /// </summary>
    public void IncreaseTotalTimePlayed(int addedTime)
    {
        totalTimePlayed += addedTime;
        PlayerPrefs.SetInt("TotalTimePlayed", totalTimePlayed);
    }
    public int GetTotalGoldEarned()
    {
        return totalGoldEarned;
    }
    public void IncreaseTotalGoldEarned(int addedGold)
    {
        totalGoldEarned += addedGold;
        PlayerPrefs.SetInt("TotalGoldEarned", totalGoldEarned);
        // Send to Google Play Leaderboard
        Social.ReportScore(totalGoldEarned, GPGSIds.leaderboard_gold_earned, (bool success) => {});
        GooglePlayManager.instance.CheckAchievements();
    }
    public int GetShowPerfectMove()
    {
        return showPerfectMove;
    }
    /// <summary>
    /// These developer switches are stored as ints; the getters return whatever int was set, not a
    /// bool.
    /// </summary>
    public void SetShowPerfectMove(int _showPerfectMove)
    {
        showPerfectMove = _showPerfectMove;
        PlayerPrefs.SetInt("ShowPerfectMove", showPerfectMove);
    }
    public int GetEndlessModeUnlocked()
    {
        return endlessModeUnlocked;
    }
    public void SetEndlessModeUnlocked(int _endlessModeUnlocked)
    {
        endlessModeUnlocked = _endlessModeUnlocked;
        PlayerPrefs.SetInt("EndlessModeUnlocked", endlessModeUnlocked);
    }
    public int GetRandomLevelUnlocked()
    {
        return randomLevelUnlocked;
    }
    public void SetRandomLevelUnlocked(int _randomLevelUnlocked)
    {
        randomLevelUnlocked = _randomLevelUnlocked;
        PlayerPrefs.SetInt("RandomLevelUnlocked", randomLevelUnlocked);
    }
    /// <summary>
    /// Computed in Start from the screen aspect ratio, either 1 or 0.
    /// </summary>
    public float GetmatchWidthOrHeight()
    {
        return matchWidthOrHeight;
    }
    /// <summary>
    /// Scroll positions live only in static fields, so they survive scene changes but reset when
    /// the app restarts.
    /// </summary>
    public void SetLevelSelectScrollPosition(int position)
    {
        levelSelectScrollPosition = position;
    }
    public int GetLevelSelectScrollPosition()
    {
        return levelSelectScrollPosition;
    }    
    public void SetShopScrollPosition(int position)
    {
        shopScrollPosition = position;
    }
    public int GetShopScrollPosition()
    {
        return shopScrollPosition;
    }
    /// <summary>
    /// Kept in memory only, never written to PlayerPrefs.
    /// </summary>
    public void SetIsConnectedGooglePlayServices(bool _isConnected)
    {
        isConnectedGooglePlayServices = _isConnected;
    }
    public bool IsConnectedGooglePlayServices()
    {
        return isConnectedGooglePlayServices;
    }
    public void SetSavedVersion(float _savedVersion)
    {
        savedVersion = _savedVersion;
        PlayerPrefs.SetFloat("SavedVersion", savedVersion);
    }
    public float GetSavedVersion()
    {
        return savedVersion;
    }
    public float GetCurrentVersion()
    {
        return currentVersion;
    }
    public int GetDevelopment()
    {
        return development;
    }
    public int GetTheme()
    {
        return theme;

    }
    /// <summary>
    /// ShadowManager treats theme 0 as shadows off and any other value as shadows on.
    /// </summary>
    public void SetTheme(int _theme)
    {
        theme = _theme;
        PlayerPrefs.SetInt("Theme", theme);
    }
    public float GetSoundVolume()
    {
        return soundVolume;
    }
    public void SetSoundVolume(float _soundVolume)
    {
        soundVolume = _soundVolume;
        PlayerPrefs.SetFloat("SoundVolume", soundVolume);
    }
    public float GetMusicVolume()
    {
        return musicVolume;
    }
    public void SetMusicVolume(float _musicVolume)
    {
        musicVolume = _musicVolume;
        PlayerPrefs.SetFloat("MusicVolume", musicVolume);
    }
    public string GetLanguage()
    {
        return language;
    }
    /// <summary>
    /// Any string is saved, including an empty one, which makes the next Start fall back to the
    /// system language again.
    /// </summary>
    public void SetLanguage(string _language)
    {
        language = _language;
        PlayerPrefs.SetString("Language", language);
    }
}
