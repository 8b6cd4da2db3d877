/*
 * Shakes the main camera by random x and y offsets around the position it had at Start, then puts
 * it back.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public float shakeAmount = 1;
    public float shakeTime = 0.5f;
    public float shakeRepeatRate = 0.01f;

    Camera mainCam;
    Vector3 startPosition;

    // Use this for initialization
    void Start()
    {
        mainCam = Camera.main;
        startPosition = mainCam.transform.position;
    }

    public void Shake()
    {
        if (shakeAmount > 0)
        {
            // DoShake runs every shakeRepeatRate seconds until StopShake fires after shakeTime; a
            // shakeAmount of zero or less does nothing.
            InvokeRepeating("DoShake", 0, shakeRepeatRate);
            Invoke("StopShake", shakeTime);
        }
    }

    void DoShake()
    {
        float randomX = Random.Range(-shakeAmount, shakeAmount);
        float randomY = Random.Range(-shakeAmount, shakeAmount);
        Vector3 shakePosition = startPosition + new Vector3(randomX, randomY, 0);
        mainCam.transform.position = shakePosition;
    }

    void StopShake()
    {
        CancelInvoke("DoShake");
        mainCam.transform.position = startPosition;
    }
}
