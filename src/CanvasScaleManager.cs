using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Manager for the CanvasScaler. It's used for screens that have different resolution, so the canvas is adaptable. 
/// </summary>
public class CanvasScaleManager : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value is a blend from 0 to 1 between matching width and height.
        gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = SettingsManager.instance.GetmatchWidthOrHeight();
    }
}
