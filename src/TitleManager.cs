/*
 * Tints its own TextMeshPro text with the color of the selected block's first effect material, on
 * Start and on every enable.
 */
using UnityEngine;
using TMPro;

public class TitleManager : MonoBehaviour
{    
    void Start()
    {
        UpdateTitleTexture();
    }
    void Update()
    {
        
    }
    void OnEnable()
    {
        UpdateTitleTexture();
    }
    public void UpdateTitleTexture()
    {
        TextMeshProUGUI title = GetComponent<TextMeshProUGUI>();
        BlockData currentBlockData = SettingsManager.instance.GetSelectedBlockData();

        title.color = currentBlockData.blockAddedEffectMaterial[0].color;
    }
}
