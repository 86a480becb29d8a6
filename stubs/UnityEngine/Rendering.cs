// Stand-in for the Unity engine: rendering, animation, particles, audio, the old GUI and uGUI.
// Nothing is drawn or heard; what OnGUI draws in a frame is kept in EngineHost.Drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Material() { }
        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        bool ownMaterial;

        // The renderer's own copy, made on first use, as a clone must not change its prefab's material.
        public Material material
        {
            get
            {
                if (!ownMaterial)
                {
                    sharedMaterial = sharedMaterial != null ? new Material(sharedMaterial) : new Material();
                    ownMaterial = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                ownMaterial = false;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public float range = 10f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class Animation : Behaviour
    {
        public bool Play(string animation) => true;
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value) => (this.time, this.value) = (time, value);
    }

    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) => this.keys = keys;

        // Straight lines between keys, held flat before the first and after the last.
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0)
                return 0f;
            if (time <= keys[0].time)
                return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                if (time < keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    // Plays from its making, and again from each Play, for its duration in scaled time.
    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        public float duration = 1f;
        double startTime = Time.now;

        public void Play() => startTime = Time.now;

        public bool IsAlive(bool withChildren = true)
        {
            if (Time.now < startTime + duration)
                return true;
            if (withChildren)
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
                    if (child != this && child.IsAlive(false))
                        return true;
            return false;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;

        // Nothing is heard: the clip and the flags are all there is to a source.
        public void Play() { }
        public void PlayOneShot(AudioClip oneShot) { }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Color color = Color.white;
    }

    public sealed class GUILayoutOption { }

    public static class GUI
    {
        public static Color color = Color.white;

        public static void Label(Rect position, string text) => EngineHost.Drawn.Add(text);
        public static void DrawTexture(Rect position, Texture image) => EngineHost.Drawn.Add("(texture " + (image ? image.name : "none") + ")");
    }

    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            EngineHost.Drawn.Add("[" + text + "]");
            return false;
        }

        public static GUILayoutOption Width(float width) => new GUILayoutOption();
        public static GUILayoutOption Height(float height) => new GUILayoutOption();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
                call();
        }

        // For Instantiate: listeners on the original's own objects call their clones instead.
        internal UnityEvent Copy(Func<object, object> remap)
        {
            UnityEvent copy = new UnityEvent();
            foreach (UnityAction call in listeners)
            {
                object target = call.Target == null ? null : remap(call.Target);
                copy.listeners.Add(target == null || ReferenceEquals(target, call.Target) ? call
                    : (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, call.Method));
            }
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.EventSystems
{
    // The game's screens name this namespace; nothing in it is called.
    public class EventSystem : Behaviour { }
}
