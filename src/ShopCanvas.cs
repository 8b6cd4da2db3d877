/*
 * Builds and runs the block shop screen. Start creates one button per catalog block, resets the
 * displayed block to the selected one and scrolls the list to it. The buy button reflects the
 * displayed block's lock state and the player's gold, and buying spends gold, unlocks and selects
 * the block, then rebuilds the buttons. Block state and gold live in SettingsManager, which also
 * calls back into UpdateBuyButton whenever it redraws the preview.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ShopCanvas : MonoBehaviour
{
    public Transform buttonContainer;
    public GameObject buttonPrefab;
    public Button buyButton;
    public GameObject displayedBlockCost;
    public Gold goldDisplay;
    public GameObject minusGoldPrefab;
    public ScrollRect scrollRect;

    private BlockData[] blockData;
    private int blockAmount;

    /// <summary>
    /// The selected name goes through SetBlockName on a temporary object so the displayed block
    /// matches the selection before the preview is drawn.
    /// </summary>
    void Start()
    {
        blockData = SettingsManager.instance.GetBlockData();
        blockAmount = SettingsManager.instance.GetBlockAmount();

        CreateButtons();
        GameObject tmp = new GameObject();
        tmp.name = SettingsManager.instance.GetSelectedBlockData().name;
        SettingsManager.instance.SetBlockName(tmp);
        SettingsManager.instance.DisplayBlock();

        ScrollToSelectedBlock();
    }
    private void CreateButtons()
    {
        // Clear buttons
        foreach (Transform child in buttonContainer)
		{
			Destroy(child.gameObject);
		}

        // Buttons are created ordered by sortOrder 0–9, then subSortOrder 0–99, then catalog
        // order; blocks with values outside these ranges get no button. E.g. entries with (1,5),
        // (0,7), (0,2) appear as (0,2), (0,7), (1,5).
        for (int i = 0; i < 10; i++)
        {
            for (int j = 0; j < 100; j++)
            {
                for (int k = 0; k < blockAmount; k++)
                {
                    if (blockData[k].sortOrder == i && blockData[k].subSortOrder == j)
                    {
                        GameObject newButton = Instantiate(buttonPrefab, buttonContainer);
                        newButton.name = blockData[k].name;
                        // Set button image
                        if (blockData[k].buttonImage != null)
                        {
                            newButton.GetComponent<Image>().sprite = blockData[k].buttonImage;
                        }
                        else
                        {
                            // A block without its own image borrows the first catalog entry's
                            // image.
                            newButton.GetComponent<Image>().sprite = blockData[0].buttonImage;
                        }
                        // Locked
                        if (!blockData[k].unlocked)
                        {
                            // Locked blocks are drawn at half opacity with their cost label shown.
                            newButton.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                            newButton.transform.Find("CostBackground").gameObject.SetActive(true);
                            newButton.transform.Find("CostBackground").Find("Cost").GetComponent<TextMeshProUGUI>().text = blockData[k].cost.ToString();
                        }
                        // Unlocked
                        else
                        {
                            newButton.transform.Find("CostBackground").gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Hides and disables the cost label and buy button first, then shows them only for a locked
    /// displayed block; the button becomes clickable, with a visible shadow, only when gold covers
    /// the cost. E.g. cost 150 with 100 gold shows the button but keeps it non-interactable.
    /// </summary>
    public void UpdateBuyButton()
    {
        BlockData displayedBlock = SettingsManager.instance.GetDisplayedBlockData();
        displayedBlockCost.SetActive(false);
        displayedBlockCost.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = displayedBlock.cost.ToString();
        buyButton.gameObject.SetActive(false);
        buyButton.interactable = false;
        buyButton.GetComponent<Shadow>().effectColor = new Color(0f, 0f, 0f, 0f);
        if (!displayedBlock.unlocked)
        {
            displayedBlockCost.SetActive(true);
            buyButton.gameObject.SetActive(true);

            if (SettingsManager.instance.GetGold() >= displayedBlock.cost)
            {
                buyButton.interactable = true;
                buyButton.GetComponent<Shadow>().effectColor = new Color(0f, 0f, 0f, 0.5f);
            }
        }
    }
    /// <summary>
    /// The balance is not checked here; UpdateBuyButton makes the button interactable only when
    /// gold covers the cost. Spending goes through AddGold with a negative amount, so it is not
    /// counted as gold earned.
    /// </summary>
    public void BuyBlock()
    {
        BlockData displayedBlock = SettingsManager.instance.GetDisplayedBlockData();
        SettingsManager.instance.AddGold(-displayedBlock.cost);
        GameObject minusGold = Instantiate(minusGoldPrefab, transform);
        minusGold.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = "-" + displayedBlock.cost;
        goldDisplay.UpdateGoldText();
        SettingsManager.instance.UnlockBlock(displayedBlock.name);

        // Rebuilding after the unlock removes the bought block's cost label and fade; SetBlockName
        // then selects it, now that it is unlocked, and redraws the preview and buy button.
        CreateButtons();
        GameObject tmp = new GameObject();
        tmp.name = displayedBlock.name;
        SettingsManager.instance.SetBlockName(tmp);



        GooglePlayManager.instance.CheckAchievements();
    }
    private void ScrollToSelectedBlock()
    {
        // Forces a layout pass so child positions are current before they are read.
        Canvas.ForceUpdateCanvases();
        RectTransform buttonContainerRectTransform = buttonContainer.GetComponent<RectTransform>();

        BlockData selectedBlock = SettingsManager.instance.GetSelectedBlockData();

        int selectedBlockPosition = 1;

        // If no button matches, the container's own position stays here, giving a zero offset that
        // the shift and clamp below turn into 0.
        Vector2 selectedButtonPositon = buttonContainerRectTransform.position;

        foreach (Transform child in buttonContainer)
		{
            if (child.name == selectedBlock.name)
            {
                selectedButtonPositon = child.position;
                break;
            }
            selectedBlockPosition++;
        }

        // Offset that brings the selected button to the container's origin in scroll view space; x
        // keeps the container's current value so only vertical scrolling happens.
        Vector2 newPosition = (Vector2)scrollRect.transform.InverseTransformPoint(buttonContainerRectTransform.position)
                                                    - (Vector2)scrollRect.transform.InverseTransformPoint((Vector2)selectedButtonPositon);
        newPosition.x = ((Vector2)scrollRect.transform.InverseTransformPoint(buttonContainerRectTransform.position)).x;

        // Shifts down by 216 × 1.5 = 324 units before clamping.
        newPosition += Vector2.down * 216 * 1.5f;

        // The upper bound grows with the button count: 12 buttons give 205 + (3 − 2) × 182.5 =
        // 387.5, and 8 give 205.
        newPosition.y = Mathf.Clamp(newPosition.y, 0, 205f + (buttonContainer.childCount / 4f - 2f) * 182.5f);

        buttonContainer.GetComponent<RectTransform>().anchoredPosition = newPosition;
    }
}
