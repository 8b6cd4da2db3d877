/*
 * Reads lifetime statistics and endless-mode highscores from PlayerPrefs once at Start and writes
 * them into six text fields, with missing keys read as 0. Move and level totals are grouped in
 * thousands by ThreeDigitFormat. The stored play time, in seconds, is split into hours, minutes
 * and seconds. The highscores are shown as plain numbers.
 */
using UnityEngine;
using TMPro;

public class PlayerStatsCanvas : MonoBehaviour
{
    public TextMeshProUGUI totalMovesPerformedText;
    public TextMeshProUGUI totalLevelsCompletedText;
    public TextMeshProUGUI totalTimePlayedText;
    public TextMeshProUGUI highscoreEndlessEasyText;
    public TextMeshProUGUI highscoreEndlessNormalText;
    public TextMeshProUGUI highscoreEndlessHardText;
    private int totalMovesPerformed;
    private int totalLevelsCompleted;
    private int totalTimePlayed;
    private int highscoreEndlessEasy;
    private int highscoreEndlessNormal;
    private int highscoreEndlessHard;

    void Start()
    {
        totalMovesPerformed = PlayerPrefs.GetInt("TotalMovesPerformed", 0);
        totalLevelsCompleted = PlayerPrefs.GetInt("TotalLevelsCompleted", 0);
        totalTimePlayed = PlayerPrefs.GetInt("TotalTimePlayed", 0);
        highscoreEndlessEasy = PlayerPrefs.GetInt("HighscoreEndlessEasy", 0);
        highscoreEndlessNormal = PlayerPrefs.GetInt("HighscoreEndlessNormal", 0);
        highscoreEndlessHard = PlayerPrefs.GetInt("HighscoreEndlessHard", 0);

        string totalMovesPerformedString = ThreeDigitFormat(totalMovesPerformed);
        string totalLevelsCompletedString = ThreeDigitFormat(totalLevelsCompleted);
        // Splits the seconds into parts: 3725 gives hours 1, leaving 125, so minutes 2 and seconds
        // 5, which is shown as "1h  02min  05sec".
        int hours = totalTimePlayed / 3600;
        totalTimePlayed -= hours * 3600;
        int minutes = totalTimePlayed / 60;
        int seconds = totalTimePlayed - minutes * 60;
        string totalTimePlayedString = string.Empty;
        // Hours appear only when non-zero, while minutes always appear. Minutes are zero-padded
        // only after an hour part, and seconds only when minutes are non-zero, so 7 seconds alone
        // reads "0min  7sec".
        if (hours != 0)
        {
            totalTimePlayedString += hours + "h  ";
        }
        if (minutes < 10 && hours != 0)
        {
            totalTimePlayedString += "0" + minutes + "min  ";
        }
        else
        {
            totalTimePlayedString += minutes + "min  ";
        }
        if (seconds < 10 && minutes != 0)
        {
            totalTimePlayedString += "0" + seconds + "sec";
        }
        else
        {
            totalTimePlayedString += seconds + "sec";
        }

        totalMovesPerformedText.text = totalMovesPerformedString;
        totalLevelsCompletedText.text = totalLevelsCompletedString;
        totalTimePlayedText.text = totalTimePlayedString;
        highscoreEndlessEasyText.text = highscoreEndlessEasy.ToString();
        highscoreEndlessNormalText.text = highscoreEndlessNormal.ToString();
        highscoreEndlessHardText.text = highscoreEndlessHard.ToString();
    }

    private string ThreeDigitFormat(int number)
    {
        string returnString = string.Empty;
        int dimension = 0;
        // Zero is handled on its own because Log10 of 0 is not a finite number, so dimension could
        // not be derived from it.
        if (number == 0)
        {
            returnString = "0";
        }
        else
        {
            // dimension is the index of the highest thousands group. For 1234567, Log10 is about
            // 6.09, so dimension is 2 and the parts are 567, 234 and 1. They are written highest
            // first as "1 234 567 ", with a trailing space.
            dimension = (int)Mathf.Floor(Mathf.Log10(number) / 3);
            int[] parts = new int[dimension + 1];

            for (int i = 0; i <= dimension; i++)
            {
                if (i == 0)
                {
                    parts[i] = number % 1000;
                }
                else
                {
                    parts[i] = number / (int)Mathf.Pow(1000, i) % 1000;
                }
            }

            for (int i = dimension; i >= 0; i--)
            {
                // Every group after the first keeps its three digits: 1005 gives "1 005 ".
                returnString += (i == dimension ? parts[i].ToString() : parts[i].ToString("000")) + " ";
            }
        }

        return returnString;
    }

    void Update()
    {
        
    }
}
