/*
 * Drives a background object that persists across scenes as a singleton. UpdateTransform mirrors
 * the camera position. SpawnWindZone creates short-lived, rotated wind pulses as children of the
 * background. UpdateBackgroundImage textures all child particle renderers with the button image of
 * the block selected in SettingsManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class BackgroundManager : MonoBehaviour
{
    public static BackgroundManager instance;

    public Material defaultBackgroundMaterial;
    public GameObject windZonePrefab;
    public float windSpeed = 0.5f;
    public float windZoneActiveTime = 0.1f;


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        UpdateBackgroundImage();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void UpdateTransform()
    {
        // Moves opposite to the camera and at a fixed depth: a camera at (3, -2, -10) places the
        // background at (-3, 2, 10).
        Vector3 targetPosition = -Camera.main.transform.position;
        targetPosition.z = 10;
        transform.position = targetPosition;
    }

    public void SpawnWindZone(float magnitude, float angle)
    {
        // The angle rotates the zone about the z axis, and the zone is parented to the background
        // so that it follows it.
        GameObject windZone = Instantiate(windZonePrefab, transform.position, Quaternion.Euler(0, 0, angle), transform);
        // The pulse is scaled by windSpeed, so a magnitude of 2 with the default 0.5 gives 1.
        windZone.transform.GetChild(0).GetComponent<WindZone>().windPulseMagnitude = magnitude * windSpeed;
        // Removes the whole zone after windZoneActiveTime seconds, so each call makes a single
        // brief gust.
        Destroy(windZone, windZoneActiveTime);
    }

    IEnumerator ActivateWindzone(GameObject windzone)
    {
        windzone.SetActive(true);
        yield return new WaitForSeconds(windZoneActiveTime);
        windzone.SetActive(false);
    }

    public void UpdateBackgroundImage()
    {
        BlockData selectedBlockData = SettingsManager.instance.GetSelectedBlockData();

        Material material = defaultBackgroundMaterial;
        // The texture is written into the assigned material itself, and every particle renderer
        // then receives that same material.
        material.mainTexture = selectedBlockData.buttonImage.texture;

        ParticleSystemRenderer[] renderers = GetComponentsInChildren<ParticleSystemRenderer>();
        foreach(ParticleSystemRenderer renderer in renderers)
        {
            renderer.material = material;
        }
    }
}
