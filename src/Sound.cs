using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Serializable so it can be edited in the Inspector as part of a list.
/// </summary>
[System.Serializable]
public class Sound
{
    public string name;
    public AudioClip clip;
    /// <summary>
    /// These ranges limit only the Inspector sliders, not values set from code.
    /// </summary>
    [Range(0f, 1f)]
    public float volume;
    [Range(0.1f, 3f)]
    public float pitch;
    public bool loop;

    [HideInInspector]
    public AudioSource source;
}
