/*
 * Keeps the state flags for one play scene and switches the UI panels that go with them. Start
 * hides most panels, sets the start and continue hints and the level or difficulty labels from the
 * SettingsManager language and control type and the LevelManager mode, then schedules the
 * initialized flag and possibly the start hint one second later. Other scripts drive play through
 * SetRunning, SetStarted, SetAnimating, GameOver and LevelComplete, and read the flags through the
 * Is getters. Update and OnApplicationPause route the back, home and menu keys and app suspension
 * into Pause. Gold is spent on level help in ShowPerfectMovesTextLevel and earned in
 * CheckAndIncreaseGold, and the Gold display is refreshed after each change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class GameManager : MonoBehaviour
{
    //// public variables \\\\
    [Header("General")]
    public ScoreManager scoreManager;
    public string menuSceneName = "Menu";

    [Header("Player")]
    public RotatePlayer rotatePlayer;

    [Header("UI")]
    public GameObject gameCanvas;
    public GameObject scorePanel;
    public GameObject movesPanel;
    public GameObject gameOverPanel;
    public GameObject pausePanel;
    public GameObject levelCompletePanel;
    public GameObject startText;
    public GameObject loadLastSceneButton;
    public GameObject restartConfirmationPanel;
    public GameObject menuConfirmationPanel;
    public GameObject continueText;
    public GameObject perfectMoveText;
    public TextMeshProUGUI levelText;
    public TextMeshProUGUI difficultyText;
    public Gold goldText;
    public GameObject pauseButton;
    public GameObject helpButtonEndless;
    public GameObject helpButtonLevel;
    public GameObject newRandomLevelButton;
    public GameObject newRandomLevelButtonPause;

    /// <summary>
    /// Score divisor for CheckAndIncreaseGold: one gold whenever the score is a multiple of it, so
    /// 4 pays at 4, 8, 12. goldModuloInverse replaces it in "Inverse" difficulty. Neither may be 0,
    /// because integer % by zero throws.
    /// </summary>
    public int goldModuloDefault = 4;
    public int goldModuloInverse = 2;
    [Header("Gold")]
    public GameObject addedGoldPrefab;
    public GameObject minusGoldPrefab;

    //// private variables \\\\
    private bool isStarted;
    /// <summary>
    /// Set by both GameOver and LevelComplete and never cleared in this class; once true, Update
    /// and OnApplicationPause stop calling Pause.
    /// </summary>
    private bool isGameOver;
    private bool isRunning;
    private bool isPaused;
    private bool isAnimating;
    private bool isLevelMode;
    /// <summary>
    /// Becomes true one second after Start through the delayed SetInitializedTrue call and is
    /// exposed through IsInitialized.
    /// </summary>
    private bool isInitialized;
    /// <summary>
    /// Cached once in Start and used for the hint and difficulty texts; the random-level label
    /// reads the language from SettingsManager again.
    /// </summary>
    private string language;

    // set default values
    private void Start()
    {
        // set starting variables
        isStarted = false;
        isGameOver = false;
        isRunning = false;
        isPaused = false;
        isAnimating = false;
        isLevelMode = false;
        isInitialized = false;
        // Invoke looks the method up by its name string, so renaming SetInitializedTrue or
        // ShowStartText silently stops these delayed calls.
        Invoke("SetInitializedTrue", 1.0f);

        // set starting game objects
        gameCanvas.SetActive(true);
        gameOverPanel.SetActive(false);
        pausePanel.SetActive(false);
        levelCompletePanel.SetActive(false);
        scorePanel.SetActive(false);
        movesPanel.SetActive(false);
        startText.SetActive(false);
        loadLastSceneButton.SetActive(true);
        continueText.SetActive(false);
        pauseButton.SetActive(false);
        restartConfirmationPanel.SetActive(false);
        menuConfirmationPanel.SetActive(false);
        helpButtonEndless.SetActive(false);
        helpButtonLevel.SetActive(false);
        newRandomLevelButton.SetActive(false);
        newRandomLevelButtonPause.SetActive(false);

        // set text according to multiple settings
        language = SettingsManager.instance.GetLanguage();
        // Control type 1 gets the tap wording and any other value gets swipe wording; only the
        // exact string "German" selects German, and every other language falls back to English.
        if (SettingsManager.instance.GetControlType() == 1)
        {
            if (language == "German")
            {
                startText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "zum starten tippen";
                continueText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "zum fortfahren tippen";
            }
            else
            {
                startText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "tap to start";
                continueText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "tap to continue";
            }
        } 
        else
        {
            if (language == "German")
            {
                startText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "zum starten wischen";
                continueText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "zum fortfahren wischen";
            }
            else
            {
                startText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "swipe to start";
                continueText.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "swipe to continue";
            }
        }

        // A level number of 0 marks a random level: it gets a fixed label instead of a number and
        // shows both new-random-level buttons, one of which sits on the pause panel.
        if (LevelManager.instance.GetMode() == "Level")
        {
            int levelNumber = LevelManager.instance.GetLevel();
            if(levelNumber == 0)
            {
                if(SettingsManager.instance.GetLanguage() == "German")
                {
                    levelText.text = "zufälliges level";
                } else
                {
                    levelText.text = "random level";
                }
                newRandomLevelButton.SetActive(true);
                newRandomLevelButtonPause.SetActive(true);
            } else
            {
                levelText.text = "level " + LevelManager.instance.GetLevel();
            }
            
            movesPanel.SetActive(true);
            isLevelMode = true;

            // The help button appears from level 4 on, and the start hint is scheduled only from
            // level 5, so levels 1 to 4 and random level 0 get no start hint from Start.
            if (levelNumber >= 4)
            {
                helpButtonLevel.SetActive(true);
            }
            if (levelNumber >= 5)
            {
                Invoke("ShowStartText", 1.0f);
            }
        }
        else
        {
            // Any mode other than "Level" is handled as endless: the start hint, the score panel
            // and a difficulty label. A difficulty outside the four known names leaves the label
            // empty.
            Invoke("ShowStartText", 1.0f);
            scorePanel.SetActive(true);
            string difficulty = LevelManager.instance.GetDifficulty();
            if (language == "German")
            {
                if (difficulty == "Easy")
                {
                    difficultyText.text = "einfach";
                }
                else if (difficulty == "Normal")
                {
                    difficultyText.text = "normal";
                }
                else if (difficulty == "Hard")
                {
                    difficultyText.text = "schwer";
                }
                else if (difficulty == "Inverse")
                {
                    difficultyText.text = "invertiert";
                }
                else
                {
                    difficultyText.text = string.Empty;
                }
            } else
            {
                if (difficulty == "Easy")
                {
                    difficultyText.text = "easy";
                }
                else if (difficulty == "Normal")
                {
                    difficultyText.text = "normal";
                }
                else if (difficulty == "Hard")
                {
                    difficultyText.text = "hard";
                }
                else if (difficulty == "Inverse")
                {
                    difficultyText.text = "inverse";
                }
                else
                {
                    difficultyText.text = string.Empty;
                }
            }  
        }

        // The help button is clickable only with at least 10 gold, the amount
        // ShowPerfectMovesTextLevel deducts.
        if(SettingsManager.instance.GetGold() >= 10)
        {
            helpButtonLevel.GetComponent<Button>().interactable = true;
        } else
        {
            helpButtonLevel.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// The pause keys are checked only while the game is running, started and not over. GetKey is
    /// true on every frame the key is held, so Pause can run on several frames; each call sets the
    /// same state.
    /// </summary>
    private void Update()
    {
        if (isGameOver)
        {
            return;
        }
        if (!isRunning)
        {
            return;
        }
        if (!isStarted)
        {
            return;
        }
        if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Escape))
        {
            Pause();
        }
    }

    /// <summary>
    /// The pause argument is ignored, so both suspending and resuming open the pause panel, even
    /// before play has started; only game over skips it.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (isGameOver)
        {
            return;
        }
        Pause();
    }

    public bool IsGameOver()
    {
        return isGameOver;
    }

    public bool IsRunning()
    {
        return isRunning;
    }

    public bool IsPaused()
    {
        return isPaused;
    }

    public bool IsAnimating()
    {
        return isAnimating;
    }

    public bool IsLevelMode()
    {
        return isLevelMode;
    }

    /// <summary>
    /// Passing true hides the hints, the last-scene button and the random-level button and shows
    /// the pause button. Passing false only shows the continue hint and leaves the other objects as
    /// they are.
    /// </summary>
    public void SetRunning(bool _isRunning)
    {
        if (_isRunning)
        {
            startText.SetActive(false);
            loadLastSceneButton.SetActive(false);
            continueText.SetActive(false);
            pauseButton.SetActive(true);
            newRandomLevelButton.SetActive(false);
        } else
        {
            continueText.SetActive(true);
        }

        isRunning = _isRunning;
    }

    public void SetAnimating(bool _isAnimating)
    {
        isAnimating = _isAnimating;
    }

    /// <summary>
    /// Sets isGameOver first so input handling stops, swaps the game canvas for the game-over
    /// panel, then lets scoreManager check the highscore.
    /// </summary>
    public void GameOver()
    {
        isGameOver = true;
        gameCanvas.SetActive(false);
        gameOverPanel.SetActive(true);

        scoreManager.CheckHighscore();
    }

    /// <summary>
    /// Reuses isGameOver, so level completion also stops pause handling, but it checks no
    /// highscore.
    /// </summary>
    public void LevelComplete()
    {
        isGameOver = true;
        gameCanvas.SetActive(false);
        levelCompletePanel.SetActive(true);
    }

    /// <summary>
    /// Flags the restart in LevelManager and, in endless mode only, resets the dimension to 3
    /// before reloading the active scene, so Start runs again with fresh state.
    /// </summary>
    public void Restart()
    {
        LevelManager.instance.SetIsRestart(true);
        if(LevelManager.instance.GetMode() == "Endless")
        {
            LevelManager.instance.SetDimension(3);
        }
        LevelManager.instance.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Leaves isRunning unchanged; isPaused is the flag that marks the pause.
    /// </summary>
    public void Pause()
    {
        startText.SetActive(false);
        loadLastSceneButton.SetActive(false);
        
        isPaused = true;
        continueText.SetActive(false);
        pausePanel.SetActive(true);
    }

    /// <summary>
    /// Cancels any swipe in progress on rotatePlayer, then calls SetRunning(false), so isRunning is
    /// cleared and the continue hint is shown as the pause panel closes.
    /// </summary>
    public void Continue()
    {
        rotatePlayer.CancelSwipe();

        isPaused = false;
        SetRunning(false);
        pausePanel.SetActive(false);
    }

    public void Menu()
    {
        LevelManager.instance.LoadScene(menuSceneName);
    }

    /// <summary>
    /// Level mode restarts at once; other modes hide the pause panel and ask for confirmation, and
    /// No brings the pause panel back.
    /// </summary>
    public void ActivateRestartConfirmationPanel()
    {
        if(LevelManager.instance.GetMode() == "Level")
        {
            Restart();
        } else
        {
            pausePanel.SetActive(false);
            restartConfirmationPanel.SetActive(true);
        }
        
    }

    /// <summary>
    /// Level mode goes straight to the "SelectLevel" scene rather than menuSceneName; other modes
    /// ask for confirmation first.
    /// </summary>
    public void ActivateMenuConfirmationPanel()
    {
        if (LevelManager.instance.GetMode() == "Level")
        {
            LevelManager.instance.LoadScene("SelectLevel");
        }
        else
        {
            pausePanel.SetActive(false);
            menuConfirmationPanel.SetActive(true);
        }
    }

    public void No()
    {
        restartConfirmationPanel.SetActive(false);
        menuConfirmationPanel.SetActive(false);
        pausePanel.SetActive(true);
    }

    public bool IsStarted()
    {
        return isStarted;
    }

    public void SetStarted(bool _isStarted)
    {
        isStarted = _isStarted;
    }

    /// <summary>
    /// Endless help costs no gold and only swaps the help button for the perfect-move text.
    /// </summary>
    public void ShowPerfectMoveText()
    {
        perfectMoveText.SetActive(true);
        helpButtonEndless.SetActive(false);
    }

    /// <summary>
    /// Deducts 10 gold without checking the balance itself; the button's interactable state, set in
    /// Start and again at the end here, is what limits its use. It shows a "-10" popup and gives
    /// rotatePlayer a perfect-move counter of 10.
    /// </summary>
    public void ShowPerfectMovesTextLevel()
    {
        SettingsManager.instance.AddGold(-10);
        goldText.UpdateGoldText();

        GameObject minusGold = Instantiate(minusGoldPrefab, gameCanvas.transform);
        minusGold.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "-10";

        perfectMoveText.SetActive(true);
        helpButtonLevel.SetActive(false);

        rotatePlayer.SetPerfectMoveCounter(10);

        if (SettingsManager.instance.GetGold() >= 10)
        {
            helpButtonLevel.GetComponent<Button>().interactable = true;
        }
        else
        {
            helpButtonLevel.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// With the default modulo 4, a score of 12 gives 12 % 4 = 0 and pays one gold, while 13 pays
    /// nothing; a score of 0 also passes the test. The added-gold popup is destroyed after one
    /// second.
    /// </summary>
    public void CheckAndIncreaseGold()
    {
        int modulo = goldModuloDefault;
        if(LevelManager.instance.GetDifficulty() == "Inverse")
        {
            modulo = goldModuloInverse;
        }
        int score = scoreManager.GetScore();
        if (score % modulo == 0)
        {
            SettingsManager.instance.AddGold(1);
            goldText.UpdateGoldText();
            GameObject addedGold = Instantiate(addedGoldPrefab, gameCanvas.transform);

            Destroy(addedGold, 1.0f);

            AudioManager.instance.PlaySound("CoinAddedSound");
        }
    }

    public bool IsInitialized()
    {
        return isInitialized;
    }

    /// <summary>
    /// Called only through the delayed Invoke in Start.
    /// </summary>
    private void SetInitializedTrue()
    {
        isInitialized = true;
    }

    /// <summary>
    /// Scheduled from Start for endless mode and for levels 5 and up.
    /// </summary>
    private void ShowStartText()
    {
        startText.SetActive(true);
    }
}
