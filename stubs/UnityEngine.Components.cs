// Stand-in for the Unity engine's built-in components and assets that src/ uses (GUITexture,
// Renderer, Material, TextMesh, Camera, Light, AudioSource, AudioClip, Animation, Animator,
// ParticleEmitter, MeshFilter, Texture2D). Nothing is drawn or heard: each keeps the state that
// the scripts set and read, so the host and the tests can look at it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    /// <summary>Blank placeholder art; the host makes one with Host.Texture(name).</summary>
    public class Texture2D : Texture
    {
    }

    public sealed class AudioClip : Object
    {
        internal float clipLength;
        public float length => clipLength;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public sealed class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>
        /// The screen rectangle is the transform's viewport position times the screen size, plus
        /// pixelInset. Hidden textures still hit.
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Rect r = screenRect;
            return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
        }

        internal Rect screenRect
        {
            get
            {
                Vector3 p = transform.position;
                return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            }
        }
    }

    public sealed class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        internal Vector2 textureScale = new Vector2(1, 1);
        internal Vector2 textureOffset;

        public void SetTextureScale(string propertyName, Vector2 scale) => textureScale = scale;
        public void SetTextureOffset(string propertyName, Vector2 offset) => textureOffset = offset;

        internal Material Copy() => (Material)MemberwiseClone();
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material instance;

        /// <summary>This renderer's own material.</summary>
        public Material material => instance ??= new Material();
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class MeshFilter : Component
    {
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float orthographicSize = 5;
        public float[] layerCullDistances = new float[32];
    }

    public sealed class Light : Behaviour
    {
        public float intensity = 1;
    }

    public sealed class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        internal bool playing;
        internal int plays;
        double startedAt;
        float offset;

        public void Play()
        {
            playing = true;
            plays++;
            startedAt = Host.realTime;
            offset = 0;
        }

        public void Stop()
        {
            playing = false;
            offset = 0;
        }

        /// <summary>Playback position in seconds of real time since Play.</summary>
        public float time
        {
            get => playing ? offset + (float)(Host.realTime - startedAt) : offset;
            set
            {
                offset = value;
                startedAt = Host.realTime;
            }
        }

        /// <summary>True from Play until the clip's length has passed.</summary>
        public bool isPlaying => playing && clip != null && time < clip.length;
    }

    public sealed class AnimationState
    {
        public int layer;
    }

    public enum WrapMode
    {
        Once = 1,
    }

    public sealed class Animation : Behaviour
    {
        internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal string playing;
        public WrapMode wrapMode;

        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

        public bool Play() => Play("default");

        public bool Play(string animationName)
        {
            playing = animationName;
            return true;
        }

        public void Stop() => playing = null;
    }

    public sealed class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
    }
}
