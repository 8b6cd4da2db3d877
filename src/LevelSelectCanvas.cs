/*
 * Builds the level-select screen. It reads each level's saved stars, shows the total against the
 * maximum, and spawns one button per level showing its stars and lock state. It then scrolls to
 * the level number remembered in SettingsManager. The random-level button is shown only when that
 * mode is unlocked; otherwise its lock text is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LevelSelectCanvas : MonoBehaviour
{
    public Transform buttonContainer;
    public GameObject buttonPrefab;
    public TextMeshProUGUI totalStarsText;
    public ScrollRect scrollRect;

    public GameObject randomLevelButton;
    public GameObject randomLevelUnlockText;

    private int levelAmount;
    private int levelsUnlocked;
    private int totalStars;

    /// <summary>
    /// Slot 0 holds a -1 placeholder, so levelStars[level] lines up with level numbers that start
    /// at 1.
    /// </summary>
    private List<int> levelStars;

    void Start()
    {
        levelAmount = LevelManager.instance.GetLevelAmount();

        //get level stars
        levelStars = new List<int>();
        levelStars.Add(-1);
        levelsUnlocked = LevelManager.instance.GetLevelsUnlocked();
        totalStars = 0;
        for (int level = 1; level <= levelAmount; ++level)
        {
            //get current level stars
            int currentLevelStars = PlayerPrefs.GetInt("Level" + level + "Stars", 0);
            levelStars.Add(currentLevelStars);
            totalStars += currentLevelStars;
        }

        //UpdateTotalStarsText
        int maxStars = levelAmount * 3;
        totalStarsText.text = totalStars + " / " + maxStars;

        CreateButtons();
        ScrollToLastButton();

        //random level unlocked
        bool randomLevelUnlocked = SettingsManager.instance.GetRandomLevelUnlocked() == 1 ? true : false;
        randomLevelUnlockText.SetActive(!randomLevelUnlocked);
        randomLevelButton.SetActive(randomLevelUnlocked);
    }

    void CreateButtons()
    {
        for (int level = 1; level <= levelAmount; ++level)
        {
            GameObject currentButton = Instantiate<GameObject>(buttonPrefab, buttonContainer);

            //text
            currentButton.transform.Find("Text").GetComponent<TMPro.TextMeshProUGUI>().text = level.ToString();

            //interactable + shadow
            currentButton.GetComponent<Shadow>().effectColor = new Color(0f, 0f, 0f, 0.0f);
            // Every button's shadow is cleared first and restored only for unlocked levels.
            // Interactable is only ever set to true here, so locked buttons keep the prefab's
            // interactable state.
            if (level <= levelsUnlocked)
            {
                currentButton.GetComponent<Button>().interactable = true;
                currentButton.GetComponent<Shadow>().effectColor = new Color(0f, 0f, 0f, 0.5f);
            }

            // Star objects are nested like the scoring: Star2 needs at least 2 stars and Star3
            // exactly 3.
            int stars = levelStars[level];
            //stars
            if (stars >= 1)
            {
                currentButton.transform.Find("Stars").Find("Star1").gameObject.SetActive(true);
                if (stars >= 2)
                {
                    currentButton.transform.Find("Stars").Find("Star2").gameObject.SetActive(true);
                    if (stars == 3)
                    {
                        currentButton.transform.Find("Stars").Find("Star3").gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    void ScrollToLastButton()
    {
        //calculate last button position
        Canvas.ForceUpdateCanvases();
        RectTransform rectTransform = buttonContainer.GetComponent<RectTransform>();
        int levelSelectScrollPosition = SettingsManager.instance.GetLevelSelectScrollPosition();

        int currentLevel = 1;
        Vector2 targetPosition = rectTransform.position;
        // Children are walked in creation order, so the nth child is level n. If no child matches,
        // the target stays at the container's own position and the offset is zero.
        foreach (Transform button in buttonContainer)
        {
            if (levelSelectScrollPosition == currentLevel)
            {
                targetPosition = button.position;
                break;
            }
            ++currentLevel;
        }

        //scroll to last button
        Vector2 scrollPosition = scrollRect.transform.InverseTransformPoint(rectTransform.position) - scrollRect.transform.InverseTransformPoint(targetPosition);
        scrollPosition.x = scrollRect.transform.InverseTransformPoint(rectTransform.position).x;

        scrollPosition = scrollPosition + Vector2.down * 505.0f;
        // Y is clamped to between 0 and 400 + (childCount / 4 - 2) * 170. With 20 buttons that is
        // 400 + 3 * 170 = 910.
        scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0.0f, 400.0f + (buttonContainer.childCount / 4.0f - 2.0f) * 170.0f);
        buttonContainer.GetComponent<RectTransform>().anchoredPosition = scrollPosition;
    }
}
