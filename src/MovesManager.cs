/*
 * Counts moves during a level and updates the moves label. It steps the star indicator down as
 * each move limit is passed, and adds every move to SettingsManager's lifetime total. The limits
 * come from BlockManager's settings for LevelManager's current level, and are also written to the
 * level-complete panel's labels. LevelCompletePanel reads the final count through GetMoves.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class MovesManager : MonoBehaviour
{
    [Header("Target")]
    public TargetRotation targetRotation;

    [Header("UI")]
    public TextMeshProUGUI movesText;
    public TextMeshProUGUI movesStar1Text;
    public TextMeshProUGUI movesStar2Text;
    public TextMeshProUGUI movesStar3Text;
    public TextMeshProUGUI movesStar1TextLevelComplete;
    public TextMeshProUGUI movesStar2TextLevelComplete;
    public TextMeshProUGUI movesStar3TextLevelComplete;
    public GameObject stars1;
    public GameObject stars2;
    public GameObject stars3;

    private int moves;
    private int perfectMoves;

    private int level;
    private List<LevelSettings> levelSettings;

    void Start()
    {
        moves = 0;
        perfectMoves = 0;
        UpdateMovesText();

        level = LevelManager.instance.GetLevel();
        UpdateStarMoves();

        stars3.SetActive(true);
        stars2.SetActive(false);
        stars1.SetActive(false);
    }

    /// <summary>
    /// Fetches the list from BlockManager on each call, so a later call picks up the current
    /// settings.
    /// </summary>
    public void UpdateStarMoves()
    {
        levelSettings = BlockManager.instance.GetLevelSettings();

        movesStar1Text.text = levelSettings[level].maxMovesPerStar[0].ToString();
        movesStar2Text.text = levelSettings[level].maxMovesPerStar[1].ToString();
        movesStar3Text.text = levelSettings[level].maxMovesPerStar[2].ToString();
        movesStar1TextLevelComplete.text = levelSettings[level].maxMovesPerStar[0].ToString();
        movesStar2TextLevelComplete.text = levelSettings[level].maxMovesPerStar[1].ToString();
        movesStar3TextLevelComplete.text = levelSettings[level].maxMovesPerStar[2].ToString();
    }

    void Update()
    {

    }

    public void IncreaseMoves()
    {
        ++moves;

        //total moves increased
        SettingsManager.instance.IncreaseTotalMovesPerformed(1);

        UpdateMovesText();

        // The checks run in order from the strictest limit to the loosest, so a count past several
        // limits ends on the lowest indicator. For example, with limits {20, 15, 10}: move 11
        // shows two stars, move 16 shows one, and move 21 shows none.
        if (moves > levelSettings[level].maxMovesPerStar[2])
        {
            stars3.SetActive(false);
            stars2.SetActive(true);
        }
        if (moves > levelSettings[level].maxMovesPerStar[1])
        {
            stars2.SetActive(false);
            stars1.SetActive(true);
        }
        if (moves > levelSettings[level].maxMovesPerStar[0])
        {
            stars1.SetActive(false);
        }
    }

    private void UpdateMovesText()
    {
        movesText.text = moves.ToString();
    }

    public int GetMoves()
    {
        return moves;
    }

    /// <summary>
    /// Counted separately from moves; Start resets it to 0.
    /// </summary>
    public void IncreasePerfectMoves(int addedPerfectMoves)
    {
        perfectMoves += addedPerfectMoves;
    }

    public int GetPerfectMoves()
    {
        return perfectMoves;
    }
}
