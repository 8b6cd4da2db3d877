/*
 * Keeps one Play Games object alive across scenes, signs the player in through Unity's Social API,
 * opens the achievement and leaderboard screens, and reports achievements. Start activates the
 * Play Games platform, which has to happen before the Social calls below are routed to it. A
 * successful sign-in reports achievements right away. CheckAchievements reads progress counters
 * from LevelManager, SettingsManager and PlayerPrefs high scores, and reports full progress for
 * every threshold the player has reached.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using TMPro;

public class GooglePlayManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; other scripts call this class through this static field.
    /// </summary>
    public static GooglePlayManager instance;

    private static string gameURL = "market://details?id=com.ZalvaVel.RotateGame";
    /// <summary>
    /// Holds the result of the last sign-in attempt. While it is true, ConnectToGPGS does nothing.
    /// </summary>
    private bool isConnected;

    private TextMeshProUGUI debugLogText;

    /// <summary>
    /// The first instance claims the static field and survives scene loads. Any later copy destroys
    /// its own GameObject, so only one manager remains.
    /// </summary>
    void Awake()
    {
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
        // Makes Play Games the active Social platform, so Social.localUser and
        // Social.ReportProgress below reach Play Games.
        PlayGamesPlatform.Activate();
    }

    void Update()
    {
        
    }

    public void ConnectToGPGS()
    {
        // With no network reachable, no sign-in is attempted, and this method does not retry
        // later.
        if(Application.internetReachability != NetworkReachability.NotReachable)
        {
            if(isConnected == false)
            {
                // The callback runs when authentication finishes. A failure leaves isConnected
                // false, so the next call tries again.
                Social.localUser.Authenticate((bool success) =>
                {
                    isConnected = success;
                    if(success)
                    {
                        instance.CheckAchievements();
                    }
                });
            }
        }
    }

    public void ShowAchievements()
    {
        // If no user is signed in, the request is dropped without any message.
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
        // Opens the store page through the market: URL held in gameURL.
        Application.OpenURL(gameURL);
    }

    /// <summary>
    /// Each threshold is tested on its own, so a high value reports every lower achievement too.
    /// For example, 6000 moves reports the 1000 and 5000 move achievements but not the 10000 one.
    /// The same achievements are reported again on every call, and the callbacks ignore the result.
    /// </summary>
    public void CheckAchievements()
    {
        int levelsUnlocked = LevelManager.instance.GetLevelsUnlocked();
        // Finishing level n as the highest unlocked level sets levelsUnlocked to n + 1. So after
        // level 30 the value is 31, which passes the > 30 test.
        if(levelsUnlocked > 3)
        {
            Social.ReportProgress(GPGSIds.achievement_tutorial_finished, 100.0f, (success) => { });
        }
        if (levelsUnlocked > 30)
        {
            Social.ReportProgress(GPGSIds.achievement_level_30_completed, 100.0f, (success) => { });
        }
        if (levelsUnlocked > 60)
        {
            Social.ReportProgress(GPGSIds.achievement_level_60_completed, 100.0f, (success) => { });
        }
        if (levelsUnlocked > 90)
        {
            Social.ReportProgress(GPGSIds.achievement_level_90_completed, 100.0f, (success) => { });
        }
        if (levelsUnlocked > 120)
        {
            Social.ReportProgress(GPGSIds.achievement_level_120_completed, 100.0f, (success) => { });
        }

        int totalLevelsCompleted = SettingsManager.instance.GetTotalLevelsCompleted();
        if(totalLevelsCompleted >= 100)
        {
            Social.ReportProgress(GPGSIds.achievement_100_levels_completed, 100.0f, (success) => { });
        }
        if (totalLevelsCompleted >= 500)
        {
            Social.ReportProgress(GPGSIds.achievement_500_levels_completed, 100.0f, (success) => { });
        }
        if (totalLevelsCompleted >= 1000)
        {
            Social.ReportProgress(GPGSIds.achievement_1000_levels_completed, 100.0f, (success) => { });
        }

        int totalMovesPerformed = SettingsManager.instance.GetTotalMovesPerformed();
        if (totalMovesPerformed >= 1000)
        {
            Social.ReportProgress(GPGSIds.achievement_1000_moves_performed, 100.0f, (success) => { });
        }
        if (totalMovesPerformed >= 5000)
        {
            Social.ReportProgress(GPGSIds.achievement_5000_moves_performed, 100.0f, (success) => { });
        }
        if (totalMovesPerformed >= 10000)
        {
            Social.ReportProgress(GPGSIds.achievement_10000_moves_performed, 100.0f, (success) => { });
        }

        int unlockedBlockAmount = SettingsManager.instance.GetUnlockedBlockAmount();
        // Thresholds here are 2, 11, 21 and 41, compared with >=.
        if (unlockedBlockAmount >= 2)
        {
            Social.ReportProgress(GPGSIds.achievement_buy_a_block, 100.0f, (success) => { });
        }
        if (unlockedBlockAmount >= 11)
        {
            Social.ReportProgress(GPGSIds.achievement_buy_10_blocks, 100.0f, (success) => { });
        }
        if (unlockedBlockAmount >= 21)
        {
            Social.ReportProgress(GPGSIds.achievement_buy_20_blocks, 100.0f, (success) => { });
        }
        if (unlockedBlockAmount >= 41)
        {
            Social.ReportProgress(GPGSIds.achievement_buy_40_blocks, 100.0f, (success) => { });
        }

        int totalGoldEarned = SettingsManager.instance.GetTotalGoldEarned();
        if (totalGoldEarned >= 500)
        {
            Social.ReportProgress(GPGSIds.achievement_earn_500_gold, 100.0f, (success) => { });
        }
        if (totalGoldEarned >= 1000)
        {
            Social.ReportProgress(GPGSIds.achievement_earn_1000_gold, 100.0f, (success) => { });
        }
        if (totalGoldEarned >= 10000)
        {
            Social.ReportProgress(GPGSIds.achievement_earn_10000_gold, 100.0f, (success) => { });
        }

        // A missing high-score key reads as 0, so none of that mode's achievements are reported.
        int highscoreEasy = PlayerPrefs.GetInt("HighscoreEndlessEasy", 0);
        if (highscoreEasy >= 100)
        {
            Social.ReportProgress(GPGSIds.achievement_easy__100, 100.0f, (success) => { });
        }
        if (highscoreEasy >= 250)
        {
            Social.ReportProgress(GPGSIds.achievement_easy__250, 100.0f, (success) => { });
        }
        if (highscoreEasy >= 500)
        {
            Social.ReportProgress(GPGSIds.achievement_easy__500, 100.0f, (success) => { });
        }

        int highscoreNormal = PlayerPrefs.GetInt("HighscoreEndlessNormal", 0);
        if (highscoreNormal >= 100)
        {
            Social.ReportProgress(GPGSIds.achievement_normal__100, 100.0f, (success) => { });
        }
        if (highscoreNormal >= 250)
        {
            Social.ReportProgress(GPGSIds.achievement_normal__250, 100.0f, (success) => { });
        }
        if (highscoreNormal >= 500)
        {
            Social.ReportProgress(GPGSIds.achievement_normal__500, 100.0f, (success) => { });
        }

        int highscoreHard = PlayerPrefs.GetInt("HighscoreEndlessHard", 0);
        if (highscoreHard >= 100)
        {
            Social.ReportProgress(GPGSIds.achievement_hard__100, 100.0f, (success) => { });
        }
        if (highscoreHard >= 250)
        {
            Social.ReportProgress(GPGSIds.achievement_hard__250, 100.0f, (success) => { });
        }
        if (highscoreHard >= 500)
        {
            Social.ReportProgress(GPGSIds.achievement_hard__500, 100.0f, (success) => { });
        }

        int highscoreInverse = PlayerPrefs.GetInt("HighscoreEndlessInverse", 0);
        if (highscoreInverse >= 100)
        {
            Social.ReportProgress(GPGSIds.achievement_inverse__100, 100.0f, (success) => { });
        }
        if (highscoreInverse >= 250)
        {
            Social.ReportProgress(GPGSIds.achievement_inverse__250, 100.0f, (success) => { });
        }
        if (highscoreInverse >= 500)
        {
            Social.ReportProgress(GPGSIds.achievement_inverse__500, 100.0f, (success) => { });
        }
    }
}
