/*
 * Fills the game-over statistics once, in Start, which Unity runs when the panel is first active.
 * It reads the score, time played and move counts from their managers, adds the time to the stored
 * total and counts a played level for the rating dialog. It formats the time as a clock string and
 * the performance as the percentage of perfect moves.
 */
using UnityEngine;
using TMPro;

public class GameOverPanel : MonoBehaviour
{
    //// public variables \\\\
    [Header("General")]
    public GameManager gameManager;
    public ScoreManager scoreManager;
    public TimeManager timeManager;
    public MovesManager movesManager;

    [Header("Player")]
    public RotatePlayer rotatePlayer;

    [Header("UI")]
    public TextMeshProUGUI scoreReachedText;
    public TextMeshProUGUI timePlayedText;
    public TextMeshProUGUI movesPerformedText;
    public TextMeshProUGUI unnecessaryMovesText;
    public TextMeshProUGUI performanceText;


    // set default values
    private void Start()
    {
        // increase amount of levels player played for rating dialog
        RatingManager.instance.IncreasLevelsPlayed();

        AudioManager.instance.PlaySound("GameOverSound");

        //// assemble score reached string \\\\
        int score = scoreManager.GetScore();


        //// assemble time played string \\\\
        int secsIn = (int)timeManager.GetTimePlayed();
        // Example: 3725 seconds gives hours 1, a remainder of 125, minutes 2 and secs 5, so
        // "1:02:05". Without hours, minutes are not padded, so 125 seconds gives "2:05".
        string secsInString = string.Empty;

        // The total is increased with the full number of seconds before secsIn is reduced below.
        SettingsManager.instance.IncreaseTotalTimePlayed(secsIn);

        // calculate needed time
        int hours = secsIn / 3600;
        secsIn = (int)(secsIn - hours * 3600);
        int minutes = secsIn / 60;
        int secs = (int)(secsIn - minutes * 60);

        // assemble string in correct format
        if (hours != 0)
        {
            secsInString += hours + ":";
        }
        if (minutes < 10 && hours != 0)
        {
            secsInString += "0" + minutes + ":";
        } else
        {
            secsInString += minutes + ":";
        }
        if (secs < 10)
        {
            secsInString += "0" + secs;
        } else
        {
            secsInString += secs;
        }


        //// assemble moves performend string \\\\
        int movesPerformed = movesManager.GetMoves();

        //// assemble unnecessary moves string \\\\
        int perfectMoves = movesManager.GetPerfectMoves();
        // Every move that is not a perfect move counts as unnecessary.
        int unnecessaryMoves = movesPerformed - perfectMoves;

        //// assemble performance string \\\\
        float performance = (1.0f - (float)unnecessaryMoves / (float)movesPerformed) * 100;
        // Example: 20 moves with 15 perfect gives 5 unnecessary and (1 - 5/20) * 100 = 75.
        // Rounding with Mathf.Round on the value times 100 keeps two decimals.
        performance = Mathf.Round(performance * 100.0f) / 100.0f;

        //// set texts \\\\
        scoreReachedText.text = score.ToString();
        timePlayedText.text = secsInString;
        movesPerformedText.text = movesPerformed.ToString();
        unnecessaryMovesText.text = unnecessaryMoves.ToString();
        performanceText.text = performance.ToString() + "%";
    }

    private void Update()
    {

    }
}
