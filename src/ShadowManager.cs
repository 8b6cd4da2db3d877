/*
 * Turns the UI Shadow component on its own object off for theme 0 and on for any other theme, on
 * Start and every time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShadowManager : MonoBehaviour
{
    void Start()
    {
        UpdateShadow();
    }
    void OnEnable()
    {
        UpdateShadow();
    }
    void Update()
    {
        
    }
    public void UpdateShadow()
    {
        Shadow shadow = GetComponent<Shadow>();
        // Objects without a Shadow are left alone.
        if (shadow != null)
        {
            if (SettingsManager.instance.GetTheme() == 0)
            {
                shadow.enabled = false;
            }
            else
            {
                shadow.enabled = true;
            }
        }
    }
}
