// Stand-in for the Unity engine, not Unity's code: GUI, textures, animations and sound, which
// record what the scripts draw and play for the host to print; nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public class Texture : Object { }

    public class Font : Object { }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>A screen-space picture whose pixelInset is in screen pixels, origin bottom-left.</summary>
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public enum ScaleMode
    {
        ScaleToFit
    }

    public class GUIStyle
    {
        public Font font;
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle(), button = new GUIStyle();
    }

    /// <summary>Immediate-mode GUI in GUI coordinates (origin top-left): draws are recorded each frame.</summary>
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        /// <summary>Where this frame's click ended, set by the host; null when there is none.</summary>
        public static Vector2? click;
        public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();

        public static void Box(Rect position, string text) => drawn.Add(("box", position, text));

        public static bool Button(Rect position, string text)
        {
            drawn.Add(("button", position, text));
            return click is Vector2 point && position.Contains(point);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            drawn.Add(("drawtexture", position, image.name));
    }

    /// <summary>Clips with lengths given by the host; the one last played plays until its length has passed.</summary>
    public class Animation : Component
    {
        public readonly Dictionary<string, float> clips = new Dictionary<string, float>();
        string playing;
        double until;

        public void Play(string animation)
        {
            playing = animation;
            until = Engine.now + clips[animation];
        }

        public bool IsPlaying(string name) => playing == name && Engine.now < until;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.GetValueOrDefault(name);
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Engine.sounds.Add(clip.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
