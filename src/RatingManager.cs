/*
 * Keeps one persistent instance that counts finished levels in PlayerPrefs and shows a rating
 * prompt once the count reaches ratingLaunchCount, until the player answers. Yes and No both mark
 * the player as rated for good, and Yes also opens the game page. Remind Me Later resets the
 * count, so the prompt returns after another full run of levels.
 */
using UnityEngine;

public class RatingManager : MonoBehaviour {

    public static RatingManager instance;
    public GameObject ratingCanvas;
    /// <summary>
    /// These fields are static, so the counters are shared by every instance; Start reloads them
    /// from PlayerPrefs.
    /// </summary>
    private static int hasRated;
    private static int levelsPlayed;
    private static int ratingLaunchCount;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    void Start () {
        hasRated = PlayerPrefs.GetInt("HasRated", 0);
        ratingCanvas.SetActive(false);
        levelsPlayed = PlayerPrefs.GetInt("LevelsPlayed", 0);
        ratingLaunchCount = 20;
	}
	
	void Update () {
	
	}

    /// <summary>
    /// Does nothing once HasRated is non-zero; otherwise every call at or past the threshold shows
    /// the prompt again.
    /// </summary>
    public void IncreasLevelsPlayed()
    {
        if (hasRated == 0)
        {
            levelsPlayed++;
            PlayerPrefs.SetInt("LevelsPlayed", levelsPlayed);
            if (levelsPlayed >= ratingLaunchCount)
            {
                ratingCanvas.SetActive(true);
            }
        }
    }

    public void YesButton()
    {
        SetHasRated(1);
        GooglePlayManager.instance.OpenGameURL();
        ratingCanvas.SetActive(false);
    }

    public void NoButton()
    {
        SetHasRated(1);
        ratingCanvas.SetActive(false);
    }

    public void RemindMeLaterButton()
    {
        levelsPlayed = 0;
        PlayerPrefs.SetInt("LevelsPlayed", levelsPlayed);
        ratingCanvas.SetActive(false);
    }

    public void SetHasRated(int _hasRated)
    {
        hasRated = _hasRated;
        PlayerPrefs.SetInt("HasRated", hasRated);
    }

    public void SetLevelsPlayed(int _levelsPlayed)
    {
        levelsPlayed = _levelsPlayed;
        PlayerPrefs.SetInt("LevelsPlayed", levelsPlayed);
    }
}
