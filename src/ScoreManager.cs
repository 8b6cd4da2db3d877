/*
 * Holds the current run's score and the stored best score for the current mode. Start resets the
 * score and loads the best under a PlayerPrefs key built from the mode. IncreaseScore bumps and
 * redisplays the score, and CheckHighscore stores a new best, reports it to a leaderboard and
 * checks achievements.
 */
using UnityEngine;
using TMPro;

public class ScoreManager: MonoBehaviour {

    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI highscoreText;
    [SerializeField]
    private int score;
    private int highscore;
    private string highscoreCaption;
	
    void Start () {
        score = 0;
        UpdateScoreText();
        string mode = LevelManager.instance.GetMode();
        string difficulty = LevelManager.instance.GetDifficulty();
        int level = LevelManager.instance.GetLevel();
        if (mode == "Endless")
        {
            // Keys take forms such as HighscoreEndlessHard or HighscoreLevel3, and any other mode
            // shares HighscoreDefault.
            highscoreCaption = "HighscoreEndless" + difficulty;
        }
        else if (mode == "Level")
        {
            highscoreCaption = "HighscoreLevel" + level;
        }
        else
        {
            highscoreCaption = "HighscoreDefault";
        }
        highscore = PlayerPrefs.GetInt(highscoreCaption, 0);
        UpdateHighscoreText();
    }
	
    private void UpdateScoreText()
    {
        scoreText.text = score.ToString();
    }

    private void UpdateHighscoreText()
    {
        highscoreText.text = highscore.ToString();
    }

    public void IncreaseScore()
    {
        score++;
        UpdateScoreText();
    }

    public int GetScore()
    {
        return score;
    }

    public void CheckHighscore()
    {
        // Only a strictly higher score is saved; a tie changes nothing.
        if (score > highscore)
        {
            highscore = score;
            PlayerPrefs.SetInt(highscoreCaption, highscore);
            // The leaderboard is chosen by difficulty alone, and any other difficulty saves to
            // PlayerPrefs without reporting. Report results are ignored.
            if (LevelManager.instance.GetDifficulty() == "Easy")
            {
                Social.ReportScore(highscore, GPGSIds.leaderboard_highscore_easy, (bool success) => { });
            }
            else if (LevelManager.instance.GetDifficulty() == "Normal")
            {
                Social.ReportScore(highscore, GPGSIds.leaderboard_highscore_normal, (bool success) => { });
            }
            else if (LevelManager.instance.GetDifficulty() == "Hard")
            {
                Social.ReportScore(highscore, GPGSIds.leaderboard_highscore_hard, (bool success) => { });
            }
            else if (LevelManager.instance.GetDifficulty() == "Inverse")
            {
                Social.ReportScore(highscore, GPGSIds.leaderboard_highscore_inverse, (bool success) => { });
            }
            UpdateHighscoreText();
            GooglePlayManager.instance.CheckAchievements();
        }
    }
}
