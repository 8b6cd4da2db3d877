/*
 * Shows the current gold amount from SettingsManager, on Start and whenever UpdateGoldText is
 * called.
 */
using UnityEngine;
using TMPro;

public class Gold : MonoBehaviour
{
    public TextMeshProUGUI goldText;

    void Start()
    {
        UpdateGoldText();
    }

    void Update()
    {
        
    }

    public void UpdateGoldText()
    {
        goldText.text = SettingsManager.instance.GetGold().ToString();
    }
}
