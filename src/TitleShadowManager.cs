using UnityEngine;
using TMPro;

public class TitleShadowManager : MonoBehaviour
{
    public TextMeshProUGUI titleText;
    public TMP_FontAsset fontNormal;
    public TMP_FontAsset fontShadow;

    // Start is called before the first frame update
    void Start()
    {
        // The font is chosen once at Start, so a later theme change shows only after the object is
        // recreated.
        if (SettingsManager.instance.GetTheme() == 0)
        {
            titleText.font = fontNormal;
        }
        else
        {
            titleText.font = fontShadow;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
