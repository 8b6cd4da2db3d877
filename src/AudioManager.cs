/*
 * Plays named sounds and music through a single AudioManager that persists across scene loads,
 * with separate volume levels for music and for effects. Awake gives each Sound entry its own
 * AudioSource, copying its clip, volume, pitch and loop flag. Playback looks sounds up by name.
 * The first musicCount entries are scaled by the music volume and the rest by the sound volume.
 * Both volumes are loaded from SettingsManager in Start and written back whenever a slider
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first AudioManager to wake; any later copy destroys its own GameObject.
    /// </summary>
    public static AudioManager instance;
    public Sound[] sounds;
    /// <summary>
    /// Example: with musicCount 1 and four sounds, index 0 follows the music volume and indices 1
    /// to 3 follow the sound volume.
    /// </summary>
    public int musicCount = 1; //First "musicCount" sounds in sounds array are music.
    static float soundVolume;
    static float musicVolume;

    void Awake()
    {

        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            // Returning here keeps the duplicate from adding AudioSources before it is destroyed.
            return;
        }

        foreach (Sound sound in sounds)
        {
            // Sources are added in sounds order, and the volume methods assume GetComponents
            // returns them in that same order, so source i matches sounds[i].
            sound.source = gameObject.AddComponent<AudioSource>();
            sound.source.clip = sound.clip;

            sound.source.volume = sound.volume;
            sound.source.pitch = sound.pitch;
            sound.source.loop = sound.loop;
        }
    }

    void Start()
    {
        // Music starts before the saved volumes are read; UpdateVolumes then applies them to
        // sources that are already playing.
        instance.PlayMusic("MainTheme");

        soundVolume = SettingsManager.instance.GetSoundVolume();
        musicVolume = SettingsManager.instance.GetMusicVolume();

        UpdateVolumes();
    }

    /// <summary>
    /// Plays every entry with a matching name; an unknown name does nothing.
    /// </summary>
    public void PlaySound(string name)
    {
        foreach (Sound sound in sounds)
        {
            if (sound.name == name)
            {
                sound.source.Play();
            }
        }
    }

    public void StopSound(string name)
    {
        foreach (Sound sound in sounds)
        {
            if (sound.name == name)
            {
                sound.source.Stop();
            }
        }
    }

    public void PlayMusic(string name)
    {
        foreach (Sound sound in sounds)
        {
            if (sound.name == name)
            {
                sound.source.Play();
            }
        }
    }

    /// <summary>
    /// Stops every entry, music and effects alike, and then plays the button click.
    /// </summary>
    void StopAllMusic()
    {
        foreach(Sound sound in sounds)
        {
            sound.source.Stop();
        }

        instance.PlayButtonClickSound();
    }


    public void PlayButtonClickSound()
    {
        instance.PlaySound("ButtonClickSound");
    }

    public void ChangeSoundVolume()
    {
        soundVolume = GameObject.Find("SoundVolumeSlider").GetComponent<Slider>().value;

        AudioSource[] allAudioSources = GameObject.Find("AudioManager").GetComponents<AudioSource>();

        int i = 0;
        foreach (AudioSource audio in allAudioSources)
        {
            // Only effect sources are changed here; music sources keep their current volume.
            if (i >= musicCount)
            {
                // Volume is scaled from the Sound's base volume, not from the current one, so
                // repeated slider moves don't compound: a base of 0.8 with a slider at 0.5 gives
                // 0.4.
                audio.volume = sounds[i].volume * soundVolume;
            }
            i++;
        }

        SettingsManager.instance.SetSoundVolume(soundVolume);
    }

    public void ChangeMusicVolume()
    {
        musicVolume = GameObject.Find("MusicVolumeSlider").GetComponent<Slider>().value;

        AudioSource[] allAudioSources = GameObject.Find("AudioManager").GetComponents<AudioSource>();

        int i = 0;
        foreach (AudioSource audio in allAudioSources)
        {
            if (i < musicCount)
            {
                audio.volume = sounds[i].volume * musicVolume;
            }
            i++;
        }

        SettingsManager.instance.SetMusicVolume(musicVolume);
    }

    /// <summary>
    /// Reapplies both stored levels to every source, using the same index split as the two slider
    /// methods.
    /// </summary>
    public void UpdateVolumes()
    {
        AudioSource[] allAudioSources = GameObject.Find("AudioManager").GetComponents<AudioSource>();

        int i = 0;
        foreach (AudioSource audio in allAudioSources)
        {
            if (i < musicCount)
            {
                audio.volume = sounds[i].volume * musicVolume;
            }
            else
            {
                audio.volume = sounds[i].volume * soundVolume;
            }
            i++;
        }
    }
}
