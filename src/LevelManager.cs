/*
 * Holds navigation state in static fields that stay set across scenes: mode, level number, grid
 * dimension, endless difficulty and the restart flag. It also keeps the unlocked-level count,
 * mirrored in PlayerPrefs. Menu buttons call the Start and Set methods, which set the mode first
 * and then call LoadScene. LoadScene records where the back action returns to and fades through
 * SceneFader. Raising the unlock count past 15 unlocks endless mode in SettingsManager, and past
 * 60 unlocks the random level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;

    /// <summary>
    /// Stays 20 unless SetLevelAmount changes it.
    /// </summary>
    private static int levelAmount = 20;
    /// <summary>
    /// The highest playable level number; 1 means only level 1 can be played.
    /// </summary>
    private static int levelsUnlocked = 1;
    private static int dimension = 3;
    private static int level;

    private string gameSceneName = "Main";
    private string lastSceneName = "Menu";

    private static string mode = string.Empty;
    private static string difficulty = "Easy";
    private static bool isRestart;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if (instance != this)
            {
                Destroy(gameObject);
            }
        }
    }


    void Start()
    {
        isRestart = false;

        // Loads saved progress, default 1, and sets the unlock flags again so they match it. This
        // never clears a flag.
        levelsUnlocked = PlayerPrefs.GetInt("LevelsUnlocked", 1);
        if(levelsUnlocked > 15)
        {
            SettingsManager.instance.SetEndlessModeUnlocked(1);
        }
        if(levelsUnlocked > 60)
        {
            SettingsManager.instance.SetRandomLevelUnlocked(1);
        }
    }

    public string GetMode()
    {
        return mode;
    }

    public int GetLevel()
    {
        return level;
    }

    public void SetLevel(Transform button)
    {
        // The level number is parsed from the button's "Text" label. Text that is not a number
        // makes int.Parse throw a FormatException.
        level = int.Parse(button.Find("Text").GetComponent<TMPro.TextMeshProUGUI>().text);

        SettingsManager.instance.SetLevelSelectScrollPosition(level);

        LoadLevel();
    }

    public void StartRandomLevel()
    {
        // The random level's saved stars are reset every time it starts, so LevelCompletePanel
        // pays gold for every star earned on it.
        PlayerPrefs.SetInt("Level0Stars", 0);
        level = 0;
        isRestart = false;
        LoadLevel();
    }

    private void LoadLevel()
    {
        // The mode must be set before LoadScene, because LoadScene reads it to choose the back
        // target.
        mode = "Level";
        difficulty = "Easy";
        LoadScene(gameSceneName);
    }

    public void StartDevelopmentMode()
    {
        mode = "Development";
        LoadScene(gameSceneName);
    }

    public int GetDimension()
    {
        return dimension;
    }

    public void SetDimension(int _dimension)
    {
        dimension = _dimension;
    }

    public string GetDifficulty()
    {
        return difficulty;
    }

    public void LoadScene(string sceneName)
    {
        // The back target follows the mode: level select for "Level", difficulty select for
        // "Endless", and otherwise the scene active before the fade. For example, development mode
        // started from Menu returns to Menu.
        if(mode == "Level")
        {
            lastSceneName = "SelectLevel";
        }
        else
        {
            if (mode == "Endless")
            {
                lastSceneName = "SelectDifficulty";
            }
            else
            {
                lastSceneName = SceneManager.GetActiveScene().name;
            }
        }

        // The game scene runs full screen; every other scene leaves full screen.
        if (sceneName == gameSceneName)
        {
            Screen.fullScreen = true;
        }
        else
        {
            Screen.fullScreen = false;
        }
        SceneFader.instance.FadeTo(sceneName);
    }
    
    public void StartEndlessGameMode(string _difficulty)
    {
        mode = "Endless";
        difficulty = _difficulty;
        dimension = 3;
        LoadScene(gameSceneName);
    }

    public void LoadLastScene()
    {
        SceneFader.instance.FadeTo(lastSceneName);
        Screen.fullScreen = false;
    }

    public int GetLevelAmount()
    {
        return levelAmount;
    }

    public void SetLevelAmount(int _levelAmount)
    {
        levelAmount = _levelAmount;
    }

    /// <summary>
    /// Level 0 starts another random level. Past the last level the game returns to Menu: with 20
    /// levels, finishing level 20 gives 21 &gt; 20.
    /// </summary>
    public void LoadNextLevel()
    {
        int nextLevel = level + 1;
        if (level == 0)
        {
            isRestart = false;
            StartRandomLevel();
        }
        else
        {
            if (nextLevel > levelAmount)
            {
                LoadScene("Menu");
            }
            else
            {
                level = nextLevel;

                SettingsManager.instance.SetLevelSelectScrollPosition(level);

                LoadLevel();
            }
        }
    }

    public void UnlockAllLevels()
    {
        instance.SetLevelsUnlocked(levelAmount);
    }

    /// <summary>
    /// Clears stars for levels 1 through levelAmount and sets the unlock count back to 1.
    /// SetLevelsUnlocked never clears the mode flags, so they are cleared here directly.
    /// </summary>
    public void ResetLevels()
    {
        for(int _level = 1; _level <= levelAmount; ++_level)
        {
            PlayerPrefs.SetInt("Level" + _level + "Stars", 0);
        }
        instance.SetLevelsUnlocked(1);

        SettingsManager.instance.SetEndlessModeUnlocked(0);
        SettingsManager.instance.SetRandomLevelUnlocked(0);
    }

    public int GetLevelsUnlocked()
    {
        return levelsUnlocked;
    }

    /// <summary>
    /// Saves to PlayerPrefs right away. The endless and random-level flags can only be turned on
    /// here, never off.
    /// </summary>
    public void SetLevelsUnlocked(int _levelsUnlocked)
    {
        levelsUnlocked = _levelsUnlocked;
        PlayerPrefs.SetInt("LevelsUnlocked", levelsUnlocked);

        if (levelsUnlocked > 15)
        {
            SettingsManager.instance.SetEndlessModeUnlocked(1);
        }
        if (levelsUnlocked > 60)
        {
            SettingsManager.instance.SetRandomLevelUnlocked(1);
        }
    }

    public void RandomStars()
    {
        // Gives each level below levelsUnlocked 1 to 3 stars; Random.Range with int arguments
        // excludes its maximum, 4.
        for (int _level = 1; _level < levelsUnlocked; ++_level)
        {
            PlayerPrefs.SetInt("Level" + _level + "Stars", Random.Range(1, 4));
        }
    }

    public bool IsRestart()
    {
        return isRestart;
    }

    public void SetIsRestart(bool _isRestart)
    {
        isRestart = _isRestart;
    }
}
