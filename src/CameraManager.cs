/*
 * Sets the camera background to the selected theme's grey at start and, outside build index 0,
 * asks BackgroundManager to update its transform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraManager : MonoBehaviour
{

    Color[] backgroundColors = new Color[] { new Color(0.0f, 0.0f, 0.0f), new Color(0.25f, 0.25f, 0.25f), new Color(0.5f, 0.5f, 0.5f) };

    // Use this for initialization
    void Start()
    {
        SetBackgroundColor();

        if (SceneManager.GetActiveScene().buildIndex != 0)
        {
            BackgroundManager.instance.UpdateTransform();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetBackgroundColor()
    {
        int theme = SettingsManager.instance.GetTheme();
        // Themes 0, 1 and 2 give black, dark grey and mid grey; any other theme leaves the colour
        // unchanged.
        if (theme < backgroundColors.Length)
        {
            Camera.main.backgroundColor = backgroundColors[theme];
        }
    }
}
