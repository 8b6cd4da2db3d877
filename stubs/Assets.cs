// Stand-in for the Unity engine, not Unity's code: placeholder art, sound, animation, particles and
// wind. Nothing is drawn or heard; each keeps the values that the scripts set and read.
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Sprite : Object
    {
        public Texture texture { get; } = new Texture();
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        // Placeholder: no animation plays.
        public void SetBool(string name, bool value) { }
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }

        // Straight lines between the keys, flat outside them.
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }

    public class ParticleSystem : Component { }

    public class ParticleSystemRenderer : Component
    {
        public Material material;
    }

    public class WindZone : Component
    {
        public float windPulseMagnitude;
    }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { }
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Named by the scripts' using directive only; the stand-in mixes nothing.</summary>
    public class AudioMixer : Object { }
}
