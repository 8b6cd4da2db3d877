/*
 * Runs the countdown clock outside level mode and the time-played counter in every mode. Start
 * picks the starting time from mode and difficulty, and IncreaseTime adds the regular or extra
 * bonus chosen the same way, with a floating "+x s" label. Update freezes both clocks while the
 * game is over, paused, not running or animating, ends the game when the countdown reaches 0, and
 * drives a warning panel and sound as time runs low.
 */
using UnityEngine;
using TMPro;

public class TimeManager : MonoBehaviour
{
    [Header("General")]
    public GameManager gameManager;
    public ScoreManager scoreManager;
    [Header("Player")]
    public Transform playerRotator;
    [Header("Time")]
    public GameObject flashPanel;
    public TextMeshProUGUI timeText;
    public GameObject addedTimePrefab;
    private float timeLeft;
    private float timePlayed;
    /// <summary>
    /// Values set in the Inspector replace these defaults. Difficulty variants apply only in
    /// Endless mode; every other mode uses the Default values.
    /// </summary>
    public float startTimeDefault = 60f;
    public float startTimeEasy = 60f;
    public float startTimeNormal = 60f;
    public float startTimeHard = 60f;
    public float startTimeInverse = 60f;
    public float addedTimeDefault = 3f;
    public float addedTimeEasy = 3f;
    public float addedTimeNormal = 2f;
    public float addedTimeHard = 1f;
    public float addedTimeInverse = 2f;
    public float extraTimeDefault = 10f;
    public float extraTimeEasy = 10f;
    public float extraTimeNormal = 10f;
    public float extraTimeHard = 10f;
    public float extraTimeInverse = 10f;

    void Start()
    {
        flashPanel.SetActive(false);
        string mode = LevelManager.instance.GetMode();
        string difficulty = LevelManager.instance.GetDifficulty();
        if (mode == "Endless")
        {
            if(difficulty == "Easy")
            {
                timeLeft = startTimeEasy;
            }
            else if(difficulty == "Normal")
            {
                timeLeft = startTimeNormal;
            }
            else if(difficulty == "Hard")
            {
                timeLeft = startTimeHard;
            }
            else if(difficulty == "Inverse")
            {
                timeLeft = startTimeInverse;
            }
            else
            {
                timeLeft = startTimeDefault;
            }
        }
        else
        {
            timeLeft = startTimeDefault;
        }
        UpdateTimeText();
        timePlayed = 0f;
    }
    void Update()
    {    
        // Any of these states hides the low-time warning, stops its sound and advances neither
        // clock.
        if (gameManager.IsGameOver())
        {
            flashPanel.SetActive(false);
            AudioManager.instance.StopSound("FlashPanelSound");
            return;
        }
        else if (gameManager.IsPaused())
        {
            flashPanel.SetActive(false);
            AudioManager.instance.StopSound("FlashPanelSound");
            return;
        }
        else if (!gameManager.IsRunning())
        {
            flashPanel.SetActive(false);
            AudioManager.instance.StopSound("FlashPanelSound");
            return;
        }
        else if (gameManager.IsAnimating())
        {
            flashPanel.SetActive(false);
            AudioManager.instance.StopSound("FlashPanelSound");
            return;
        }

        // Time played counts in every mode, but the countdown below runs only outside level mode.
        timePlayed += Time.deltaTime;
        if (gameManager.IsLevelMode())
        {
            return;
        }

        timeLeft -= Time.deltaTime;
        // Clamped to 0 so the text never shows negative time.
        if (timeLeft <= 0)
        {
            timeLeft = 0;
            gameManager.GameOver();
        }

        // The warning turns on at 10 s or less and off only at 15 s or more; in between it keeps
        // its state, so adding time from 9 s to 12 s leaves it on.
        if (timeLeft >= 15f && flashPanel.activeSelf)
        {
            flashPanel.SetActive(false);
            AudioManager.instance.StopSound("FlashPanelSound");
        }
        else if (timeLeft <= 10f && !flashPanel.activeSelf)
        {
            flashPanel.SetActive(true);
            AudioManager.instance.PlaySound("FlashPanelSound");
        }
        UpdateTimeText();
    }
    /// <summary>
    /// useExtraTime replaces the regular bonus with the extra one: in Endless Hard with the
    /// defaults that is 10 s instead of 1 s.
    /// </summary>
    public void IncreaseTime(bool useExtraTime)
    {
        float addedTime = 0f;
        float extraTime = 0f;
        string mode = LevelManager.instance.GetMode();
        string difficulty = LevelManager.instance.GetDifficulty();

        if (mode == "Endless")
        {
            if(difficulty == "Easy")
            {
                addedTime = addedTimeEasy;
                extraTime = extraTimeEasy;
            }
            else if(difficulty == "Normal")
            {
                addedTime = addedTimeNormal;
                extraTime = extraTimeNormal;
            }
            else if(difficulty == "Hard")
            {
                addedTime = addedTimeHard;
                extraTime = extraTimeHard;
            }
            else if(difficulty == "Inverse")
            {
                addedTime = addedTimeInverse;
                extraTime = extraTimeInverse;
            }
            else
            {
                addedTime = addedTimeDefault;
                extraTime = extraTimeDefault;
            }
        }
        else
        {
            addedTime = addedTimeDefault;
            extraTime = extraTimeDefault;
        }

        addedTime = useExtraTime ? extraTime : addedTime;

        // The label is parented to the time text and destroyed after one second.
        GameObject added = Instantiate(addedTimePrefab, timeText.transform);
        added.GetComponent<TextMeshProUGUI>().text = "+" + string.Format("{0:0.0}", addedTime) + " s";
        Destroy(added, 1f);

        timeLeft += addedTime;
        UpdateTimeText();
    }
    private void UpdateTimeText()
    {
        // One decimal place, e.g. 12.36 becomes "12.4 s".
        timeText.text = string.Format("{0:0.0}", timeLeft) + " s";
    }
    public float GetTimePlayed()
    {
        return timePlayed;
    }
}
