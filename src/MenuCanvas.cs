/*
 * Sets up the main menu on start. It leaves full screen and shows the development button only when
 * the development flag is 1. On a version mismatch it shows the version canvas and resets the
 * rating counters. It shows the endless-mode button or its lock text, and picks the level-select
 * scroll target. Outside development it signs into Play Games and reports achievements. Escape
 * quits the app.
 */
using UnityEngine;
using TMPro;

public class MenuCanvas : MonoBehaviour
{
    public GameObject endlessModeUnlockText;

    public GameObject endlessModeButton;

    public GameObject developmentButton;

    public TextMeshProUGUI currentVersion;
    
    void Start()
    {
        Screen.fullScreen = false;

        //debug
        if (SettingsManager.instance.GetDevelopment() == 1)
        {
            developmentButton.SetActive(true);
        }
        else
        {
            developmentButton.SetActive(false);
        }

        // The rating counters are reset only when the current and saved versions differ.
        if (SettingsManager.instance.GetCurrentVersion() != SettingsManager.instance.GetSavedVersion())
        {
            VersionManager.instance.ShowVersionCanvas();

            RatingManager.instance.SetLevelsPlayed(0);
            RatingManager.instance.SetHasRated(0);
        }
        currentVersion.text = "version " + SettingsManager.instance.GetCurrentVersion();

        //show endless mode unlocked
        bool endlessModeUnlocked = SettingsManager.instance.GetEndlessModeUnlocked() == 1 ? true : false;
        endlessModeUnlockText.SetActive(!endlessModeUnlocked);
        endlessModeButton.SetActive(endlessModeUnlocked);
        
        //set level select scroll position to unlocked level
        int levelsUnlocked = LevelManager.instance.GetLevelsUnlocked();
        // Scrolls to the highest unlocked level. Once every level is unlocked it goes back to
        // level 1; for example, 20 of 20 gives 1.
        SettingsManager.instance.SetLevelSelectScrollPosition(levelsUnlocked >= LevelManager.instance.GetLevelAmount() ? 1 : levelsUnlocked);

        if (SettingsManager.instance.GetDevelopment() == 0)
        {
            GooglePlayManager.instance.ConnectToGPGS();
            GooglePlayManager.instance.CheckAchievements();
        }
    }

    private void Update()
    {
        // On Android the back button arrives as KeyCode.Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
