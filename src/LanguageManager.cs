/*
 * Shows either a German or an English child object, depending on SettingsManager's language
 * setting. If the fields were not set in the Inspector, Start fills them from children named
 * exactly "german" and "english". The choice is made again on every enable.
 */
using UnityEngine;

public class LanguageManager : MonoBehaviour
{
    public GameObject german;
    public GameObject english;

    void Start()
    {
        foreach (Transform child in transform)
        {
            if(child.name == "german")
            {
                if(german == null)
                {
                    german = child.gameObject;
                }
            }
            else
            {
                if(child.name == "english")
                {
                    if (english == null)
                    {
                        english = child.gameObject;
                    }
                }
            }
        }
        UpdateLanguage();
    }

    void Update()
    {
        
    }

    void OnEnable()
    {
        // On the first enable this runs before Start. Unassigned fields are still null at that
        // point, so it does nothing, and Start's own call does the work.
        UpdateLanguage();
    }

    public void UpdateLanguage()
    {
        // Nothing changes unless both children were found. Any language other than "German" shows
        // English.
        if(english != null && german != null)
        {
            if(SettingsManager.instance.GetLanguage() == "German")
            {
                english.SetActive(false);
                german.SetActive(true);
            }
            else
            {
                english.SetActive(true);
                german.SetActive(false);
            }
        }
    }
}
