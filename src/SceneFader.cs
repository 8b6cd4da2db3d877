/*
 * Keeps one persistent fader that covers scene changes. FadeTo tints an overlay image with the
 * camera background and raises its alpha along the curve over fadeTime seconds while the image
 * blocks clicks. It then loads the scene, waits waitTime, fades the overlay back down and lets
 * clicks through again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneFader : MonoBehaviour
{

    public static SceneFader instance;

    public Image img;
    public AnimationCurve curve;
    public float fadeTime = 1f;
    public float waitTime = 0.5f;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            // The fader is kept across loads, so the running coroutine survives the scene change
            // it triggers.
            DontDestroyOnLoad(this);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void FadeTo(string scene)
    {
        StartCoroutine(FadeOut(scene));
    }

    IEnumerator FadeIn()
    {
        float t = 1f;

        while (t > 0f)
        {
            // With fadeTime at 1 and 60 frames per second, t falls by about 0.017 per frame, so
            // the fade takes about 60 frames; the curve maps t to alpha.
            t -= Time.deltaTime / fadeTime;
            Color a = img.color;
            a.a = curve.Evaluate(t);
            img.color = a;
            yield return 0;
        }

        img.raycastTarget = false;
    }

    IEnumerator FadeOut(string scene)
    {
        img.color = Camera.main.backgroundColor;
        img.raycastTarget = true;
        float t = 0f;

        while (t < 1f)
        {
            t += Time.deltaTime / fadeTime;
            Color a = img.color;
            a.a = curve.Evaluate(t);
            img.color = a;
            yield return 0;
        }

        SceneManager.LoadScene(scene);
        yield return new WaitForSeconds(waitTime);
        StartCoroutine(FadeIn());
    }

    public void SetFadeTime(float _fadeTime)
    {
        fadeTime = _fadeTime;
    }
}
