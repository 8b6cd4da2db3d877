using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CompanySplashScreen : MonoBehaviour
{
    public float waitTime = 1f;

    // Use this for initialization
    void Start()
    {
        // Leaves full screen before the fade to the menu starts.
        Screen.fullScreen = false;
        SceneFader.instance.FadeTo("Menu");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Nothing shown starts this coroutine; Start fades to the menu straight away.
    /// </summary>
    IEnumerator LoadMenu()
    {
        yield return new WaitForSeconds(waitTime);
        SceneFader.instance.FadeTo("Menu");
    }
}
