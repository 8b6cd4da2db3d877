/*
 * Shows the score taken from ScoreManager at Start. A coroutine can count the shown value up to
 * that score and then sets the animator's Pulse flag.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class ScoreReached : MonoBehaviour
{

    public TextMeshProUGUI scoreReachedText;
    public ScoreManager scoreManager;
    public Animator anim;
    private int scoreReached;
    private int score;
    public float waitTime = 0.1f;

    void Start()
    {
        scoreReached = scoreManager.GetScore();
        score = scoreReached;
        UpdateScoreReachedText();
    }

    void Update()
    {
        
    }

    private IEnumerator AnimateScoreReached()
    {
        while (score < scoreReached)
        {
            // Steps by 10 while 10 or more remain, then by 1, so counting from 0 to 23 shows 10,
            // 20, 21, 22 and 23.
            if (scoreReached - score >= 10)
            {
                score += 10;
            }
            else
            {
                score++;
            }
            yield return new WaitForSeconds(waitTime);
            UpdateScoreReachedText();
        }
        anim.SetBool("Pulse", true);
    }

    private void UpdateScoreReachedText()
    {
        scoreReachedText.text = score.ToString();
    }
}
