/*
 * Shows and changes player settings through SettingsManager. Start copies the stored control type,
 * theme, volumes and language into fields. UpdateButtons turns those fields into which button of
 * each pair or trio is visible and where the sliders sit. Each handler stores a new value and
 * redraws. The theme handlers also reset the camera background, two of them refresh child shadows,
 * and the language handlers tell each active child LanguageManager to update.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsCanvas : MonoBehaviour
{
    public GameObject swipeControlButton;
    public GameObject tapControlButton;
    public GameObject lightThemeButton;
    public GameObject grayThemeButton;
    public GameObject darkThemeButton;
    public Slider soundVolumeSlider;
    public Slider musicVolumeSlider;
    public GameObject EnglishLanguageButton;
    public GameObject GermanLanguageButton;
    private int controlType;
    private int theme;
    private float soundVolume;
    private float musicVolume;
    private string language;

    void Start()
    {
        controlType = SettingsManager.instance.GetControlType();
        theme = SettingsManager.instance.GetTheme();
        soundVolume = SettingsManager.instance.GetSoundVolume();
        musicVolume = SettingsManager.instance.GetMusicVolume();
        language = SettingsManager.instance.GetLanguage();
        UpdateButtons();
    }

    void Update()
    {
        
    }

    public void UpdateButtons()
    {
        // Control type 0 shows swipeControlButton and any other value shows tapControlButton.
        // SwipeControl stores 1 and TapControl stores 0, so each press switches to the other pair
        // member.
        if (controlType == 0)
        {
            swipeControlButton.SetActive(true);
            tapControlButton.SetActive(false);
        }
        else
        {
            swipeControlButton.SetActive(false);
            tapControlButton.SetActive(true);
        }
        // Theme 0 shows the dark button, 1 shows the gray one, and any other value shows the light
        // one.
        if (theme == 0)
        {
            darkThemeButton.SetActive(true);
            grayThemeButton.SetActive(false);
            lightThemeButton.SetActive(false);
        }
        else if (theme == 1)
        {
            darkThemeButton.SetActive(false);
            grayThemeButton.SetActive(true);
            lightThemeButton.SetActive(false);
        }
        else
        {
            darkThemeButton.SetActive(false);
            grayThemeButton.SetActive(false);
            lightThemeButton.SetActive(true);
        }
        // Volumes are reread from SettingsManager rather than taken from the fields, so the
        // sliders follow the stored setting.
        soundVolume = SettingsManager.instance.GetSoundVolume();
        soundVolumeSlider.value = soundVolume;
        musicVolume = SettingsManager.instance.GetMusicVolume();
        musicVolumeSlider.value = musicVolume;
        // Any language other than German shows the English button.
        if (language == "German")
        {
            EnglishLanguageButton.SetActive(false);
            GermanLanguageButton.SetActive(true);
        }
        else
        {
            EnglishLanguageButton.SetActive(true);
            GermanLanguageButton.SetActive(false);
        }
    }

    public void SwipeControl()
    {
        controlType = 1;
        SettingsManager.instance.SetControlType(controlType);
        UpdateButtons();
    }

    public void TapControl()
    {
        controlType = 0;
        SettingsManager.instance.SetControlType(controlType);
        UpdateButtons();
    }

    public void BlackTheme()
    {
        theme = 1;
        SettingsManager.instance.SetTheme(theme);
        UpdateButtons();
        Camera.main.GetComponent<CameraManager>().SetBackgroundColor();
        UpdateShadows();
    }

    public void NormalTheme()
    {
        theme = 0;
        SettingsManager.instance.SetTheme(theme);
        UpdateButtons();
        Camera.main.GetComponent<CameraManager>().SetBackgroundColor();
        UpdateShadows();
    }

    public void LightTheme()
    {
        theme = 2;
        SettingsManager.instance.SetTheme(theme);
        UpdateButtons();
        Camera.main.GetComponent<CameraManager>().SetBackgroundColor();
    }

    public void EnglishLanguage()
    {
        // The English button's handler stores German and the German handler stores English, so
        // pressing the visible button toggles the language.
        language = "German";
        SettingsManager.instance.SetLanguage(language);
        UpdateButtons();
        UpdateLanguage();
    }

    public void GermanLanguage()
    {
        language = "English";
        SettingsManager.instance.SetLanguage(language);
        UpdateButtons();
        UpdateLanguage();
    }

    private void UpdateShadows()
    {
        // Searches this object and its children on every call, so ShadowManagers added later are
        // included; GetComponentsInChildren skips inactive objects by default.
        foreach (ShadowManager shadowManager in GetComponentsInChildren(typeof(ShadowManager)))
        {
            shadowManager.UpdateShadow();
        }
    }

    private void UpdateLanguage()
    {
        // Runs the same child search for LanguageManager components and calls UpdateLanguage on
        // each one found.
        foreach (LanguageManager languageManager in GetComponentsInChildren(typeof(LanguageManager)))
        {
            languageManager.UpdateLanguage();
        }
    }
}
