/*
 * Fills in the end-of-level screen once, in Start, from the MovesManager and TimeManager in the
 * scene. It records play time and shows the move count. In "Level" mode it then gives zero to
 * three stars from the level's move limits, sets the title and sound, and unlocks the next level.
 * It also saves the best star count and pays gold for newly earned stars. Level data comes from
 * BlockManager, and progress is kept through LevelManager, SettingsManager and PlayerPrefs. Star
 * and coin sounds are delayed with Invoke so they play one after another.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class LevelCompletePanel : MonoBehaviour
{
    [Header("General")]
    public TimeManager timeManager;
    public MovesManager movesManager;
    
    /// <summary>
    /// Indexed by level number. Entry 0 is used for the random level, whose level number is 0.
    /// </summary>
    private List<LevelSettings> levelSettings;

    [Header("UI")]
    public TextMeshProUGUI titleText;
    public GameObject nextLevelButton;
    public TextMeshProUGUI movesNeededText;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    public GameObject addedGoldStatic;
    public Gold goldDisplay;


    private int stars;
    private int level;

    void Start()
    {
        //new rating manager call
        RatingManager.instance.IncreasLevelsPlayed();
        //hide next level button
        nextLevelButton.SetActive(false);

        //update text
        int moves = movesManager.GetMoves();
        movesNeededText.text = moves.ToString();

        //no gold added
        addedGoldStatic.SetActive(false);

        //hide stars
        star1.SetActive(false);
        star2.SetActive(false);
        star3.SetActive(false);

        //get total time played
        float timePlayed = timeManager.GetTimePlayed();
        // The int cast drops any fraction of the time played.
        SettingsManager.instance.IncreaseTotalTimePlayed((int)timePlayed);

        //level mode
        string mode = LevelManager.instance.GetMode();
        if(mode == "Level")
        {
            level = LevelManager.instance.GetLevel();
            levelSettings = BlockManager.instance.GetLevelSettings();

            //calculate amount of stars
            stars = 0;
            // Stars are nested: a run must be within maxMovesPerStar[0] to be checked against [1],
            // and within [1] to be checked against [2]. For example, with limits {20, 15, 10}, 12
            // moves passes 20 and 15 but fails 10, giving 2 stars. Only the first star counts the
            // level as completed and shows the next-level button.
            if (moves <= levelSettings[level].maxMovesPerStar[0])
            {
                stars = 1;
                // The star sounds play at 1.5, 1.75 and 2.0 seconds, and the coin sound at about
                // 2.33 seconds, after the last star.
                Invoke("PlayStarAddedSound", 1.5f);

                //total level completed +1
                SettingsManager.instance.IncreaseTotalLevelsCompleted(1);

                nextLevelButton.SetActive(true);
                star1.SetActive(true);

                GooglePlayManager.instance.CheckAchievements();

                if (moves <= levelSettings[level].maxMovesPerStar[1])
                {
                    stars = 2;
                    Invoke("PlayStarAddedSound", 1.75f);
                    star2.SetActive(true);
                    if (moves <= levelSettings[level].maxMovesPerStar[2])
                    {
                        stars = 3;
                        Invoke("PlayStarAddedSound", 2.0f);
                        star3.SetActive(true);
                    }
                }
            }

            //title change
            string language = SettingsManager.instance.GetLanguage();
            // Level 0 is the random level, so its title says "random level", and the next-level
            // button is shown even when the run failed.
            if (level == 0)
            {
                if (stars == 0)
                {
                    if(language == "German")
                    {
                        titleText.text = "zufälliges level\nnicht geschafft";
                    }
                    else
                    {
                        titleText.text = "random level\nfailed";
                    }
                    AudioManager.instance.PlaySound("LevelFailedSound");
                }
                else
                {
                    if (language == "German")
                    {
                        titleText.text = "zufälliges level\ngeschafft";
                    }
                    else
                    {
                        titleText.text = "random level\ncompleted";
                    }
                    AudioManager.instance.PlaySound("LevelCompletedSound");
                }
                nextLevelButton.SetActive(true);
            }
            else
            {
                if (stars == 0)
                {
                    if (language == "German")
                    {
                        titleText.text = "level " + level + " \nnicht geschafft";
                    }
                    else
                    {
                        titleText.text = "level " + level + "\nfailed";
                    }
                    AudioManager.instance.PlaySound("LevelFailedSound");
                }
                else
                {
                    if (language == "German")
                    {
                        titleText.text = "level " + level + "\ngeschafft";
                    }
                    else
                    {
                        titleText.text = "level " + level + "\ncompleted";
                    }
                    AudioManager.instance.PlaySound("LevelCompletedSound");
                }
            }

            //level unlocked
            int levelsUnlocked = LevelManager.instance.GetLevelsUnlocked();
            // Only finishing the highest unlocked level with at least one star moves the unlock
            // count forward. Replaying an earlier level does not. Achievements are checked again
            // after the unlock so the level thresholds see the new count.
            if (level == levelsUnlocked)
            {
                if (stars >= 1)
                {
                    LevelManager.instance.SetLevelsUnlocked(levelsUnlocked + 1);
                    GooglePlayManager.instance.CheckAchievements();
                }
            }

            //get previous stars
            int savedStars = PlayerPrefs.GetInt("Level" + level + "Stars", 0);

            //set level stars
            if (stars > savedStars)
            {
                Invoke("PlayCoinSound", 2.3333333f);
                PlayerPrefs.SetInt("Level" + level + "Stars", stars);
            }



            //add gold
            int amount = (stars - savedStars) * levelSettings[level].maxMovesPerStar[2] / 10;
            amount = Mathf.Clamp(amount, 0, ((3 * levelSettings[level].maxMovesPerStar[2])) / 10);
            SettingsManager.instance.AddGold(amount);

            // AddGold is called even with 0; the "+amount" label appears only when gold was
            // actually paid.
            if(amount != 0)
            {
                addedGoldStatic.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "+" + amount.ToString();
                addedGoldStatic.SetActive(true);
            }


            //update gold display
            goldDisplay.UpdateGoldText();
        }
    }

    void Update()
    {
        
    }

    void PlayCoinSound()
    {
        AudioManager.instance.PlaySound("CoinAddedSound");
    }

    void PlayStarAddedSound()
    {
        AudioManager.instance.PlaySound("StarAddedSound");
    }

}
