using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using TMPro;

/// <summary>
/// Persistent singleton that activates Play Games, handles sign-in and reports achievements through
/// the Social API.
/// </summary>
public class GooglePlayManager : MonoBehaviour
{
    public static GooglePlayManager instance;

    private static string gameURL = "market://details?id=com.ZalvaVel.RotateGame";
    private bool isConnected;

    private TextMeshProUGUI debugLogText;

    void Awake()
    {
        // The first instance survives scene loads. Any later copy, such as one from reloading its
        // scene, destroys its own GameObject so only one instance signs in.
        if(instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            if(instance != this)
            {
                Destroy(gameObject);
            }
        }
    }

    void Start()
    {
        isConnected = false;
        // Activate makes Play Games the platform behind Social, so it has to run before any
        // Authenticate or ReportProgress call.
        PlayGamesPlatform.Activate();
    }

    void Update()
    {
        
    }

    public void ConnectToGPGS()
    {
        // Sign-in is only tried when some network is reachable and no earlier attempt succeeded. A
        // failed attempt leaves isConnected false, so a later call tries again.
        if(Application.internetReachability != NetworkReachability.NotReachable)
        {
            if(isConnected == false)
            {
                Social.localUser.Authenticate((bool success) =>
                {
                    isConnected = success;
                    if(success)
                    {
                        // Achievements are checked again right after sign-in so that progress made
                        // before connecting gets reported.
                        instance.CheckAchievements();
                    }
                });
            }
        }
    }

    public void ShowAchievements()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
    }

    public void ShowLeaderboard()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }

    public void OpenGameURL()
    {
        Application.OpenURL(gameURL);
    }

    /// <summary>
    /// Reports every achievement whose threshold is already met, always at 100%, never partial
    /// progress. Each call resends all unlocks already earned. LevelManager and SettingsManager
    /// instances must already exist.
    /// </summary>
    public void CheckAchievements()
    {
        // In normal play levelsUnlocked is one above the highest cleared level, so "> 3" means
        // level 3 has been cleared.
        int levelsUnlocked = LevelManager.instance.GetLevelsUnlocked();
        if(levelsUnlocked > 3)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FIRST_STEPS", 100.0f, (success) => { });
        }
        if (levelsUnlocked > 30)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_GETTING_SERIOUS", 100.0f, (success) => { });
        }
        if (levelsUnlocked > 60)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_NO_MATTER_WHAT", 100.0f, (success) => { });
        }
        if (levelsUnlocked > 90)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_ENDURANCE", 100.0f, (success) => { });
        }
        if (levelsUnlocked > 120)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_NEVER_GIVE_UP", 100.0f, (success) => { });
        }

        // These totals use ">=", unlike the strict ">" used for unlocked levels above.
        int totalLevelsCompleted = SettingsManager.instance.GetTotalLevelsCompleted();
        if(totalLevelsCompleted >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_NICE", 100.0f, (success) => { });
        }
        if (totalLevelsCompleted >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_THATS_ALMOST_HALFTIME", 100.0f, (success) => { });
        }
        if (totalLevelsCompleted >= 1000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_ITS_NOT_OVER", 100.0f, (success) => { });
        }

        int totalMovesPerformed = SettingsManager.instance.GetTotalMovesPerformed();
        if (totalMovesPerformed >= 1000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_1000_MOVES", 100.0f, (success) => { });
        }
        if (totalMovesPerformed >= 5000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_5000_MOVES", 100.0f, (success) => { });
        }
        if (totalMovesPerformed >= 10000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_10000_MOVES", 100.0f, (success) => { });
        }

        int unlockedBlockAmount = SettingsManager.instance.GetUnlockedBlockAmount();
        if (unlockedBlockAmount >= 2)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_A_TRUE_CUBE", 100.0f, (success) => { });
        }
        if (unlockedBlockAmount >= 11)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_RUBIKS_CUBE", 100.0f, (success) => { });
        }
        if (unlockedBlockAmount >= 21)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_A_BIT_OVER_THE_TOP", 100.0f, (success) => { });
        }
        if (unlockedBlockAmount >= 41)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WILD", 100.0f, (success) => { });
        }

        int totalGoldEarned = SettingsManager.instance.GetTotalGoldEarned();
        if (totalGoldEarned >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_SHIIIIINE", 100.0f, (success) => { });
        }
        if (totalGoldEarned >= 1000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_THATS_BLINDING", 100.0f, (success) => { });
        }
        if (totalGoldEarned >= 10000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_GOLD", 100.0f, (success) => { });
        }

        // A missing highscore key reads as 0, so no endless achievement is reported for a mode
        // that was never played.
        int highscoreEasy = PlayerPrefs.GetInt("HighscoreEndlessEasy", 0);
        if (highscoreEasy >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FAR_FAR_AWAY", 100.0f, (success) => { });
        }
        if (highscoreEasy >= 250)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WHERE_TO_STOP", 100.0f, (success) => { });
        }
        if (highscoreEasy >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_HELL_OR_HEAVEN", 100.0f, (success) => { });
        }

        int highscoreNormal = PlayerPrefs.GetInt("HighscoreEndlessNormal", 0);
        if (highscoreNormal >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_NO_REGRETS", 100.0f, (success) => { });
        }
        if (highscoreNormal >= 250)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_THE_CLOUDS", 100.0f, (success) => { });
        }
        if (highscoreNormal >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_UNTIL_IT_KILLS_ME", 100.0f, (success) => { });
        }

        int highscoreHard = PlayerPrefs.GetInt("HighscoreEndlessHard", 0);
        if (highscoreHard >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_THERES_NO_LIGHT_AT_THE_END", 100.0f, (success) => { });
        }
        if (highscoreHard >= 250)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_FIND_THE_LIGHT", 100.0f, (success) => { });
        }
        if (highscoreHard >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_JUST_PUT_ME_SOMEWHERE", 100.0f, (success) => { });
        }

        int highscoreInverse = PlayerPrefs.GetInt("HighscoreEndlessInverse", 0);
        if (highscoreInverse >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_INVERSION", 100.0f, (success) => { });
        }
        if (highscoreInverse >= 250)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WORSE_THAN_BEFORE", 100.0f, (success) => { });
        }
        if (highscoreInverse >= 500)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_TOWERS_OF_HANOI", 100.0f, (success) => { });
        }
    }
}
