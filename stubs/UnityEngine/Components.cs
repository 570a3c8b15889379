// Stand-in for the Unity engine: the built-in components that the game's scripts use. Animation clips are
// blank placeholders that only keep time; audio keeps what it played; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        public string name;
        public float speed = 1, time;
        public float length = 1;
    }

    public sealed class Animation : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        [NonSerialized] readonly Queue<string> queue = new Queue<string>();
        [NonSerialized] AnimationState current;

        /// <summary>Every clip name the scripts ask for exists, with a length of 1 s unless the host sets another.</summary>
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public bool Play() => Play("default");
        public bool Play(string name)
        {
            queue.Clear();
            var s = this[name];
            // A time set on the state before Play is where it starts.
            if (current != s) { var time = s.time; Stop(); s.time = time; current = s; }
            return true;
        }
        /// <summary>
        /// fadeLength is ignored and the clip switches at once, where Unity blends the two clips
        /// over that time.
        /// </summary>
        public void CrossFade(string name, float fadeLength = 0.3f) => Play(name);
        public AnimationState PlayQueued(string name)
        {
            if (current == null) Play(name); else queue.Enqueue(name);
            return this[name];
        }
        public AnimationState CrossFadeQueued(string name, float fadeLength = 0.3f) => PlayQueued(name);
        public void Stop()
        {
            current = null;
            queue.Clear();
            foreach (var s in states.Values) s.time = 0;
        }
        public bool IsPlaying(string name) => current != null && current.name == name;

        internal void Advance(float dt)
        {
            if (current == null) return;
            current.time += dt * current.speed;
            bool ended = current.speed > 0 ? current.time >= current.length : current.speed < 0 && current.time <= 0;
            if (!ended) return;
            current.time = 0;
            current = null;
            if (queue.Count > 0) current = this[queue.Dequeue()];
        }

        internal void CopyClips(Animation from)
        {
            foreach (var s in from.states.Values) this[s.name].length = s.length;
        }
    }

    public class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        /// <summary>What this source has played, for the host to show.</summary>
        [NonSerialized] public readonly List<AudioClip> played = new List<AudioClip>();
        /// <summary>
        /// Play only records the clip; nothing is heard and volume has no effect, unlike Unity's
        /// AudioSource.
        /// </summary>
        public void Play() => played.Add(clip);
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal virtual (Vector3 center, Vector3 size) Bounds()
        {
            var s = transform.lossyScale;
            return (transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
        }

        internal bool Overlaps(Collider other)
        {
            var (ca, sa) = Bounds();
            var (cb, sb) = other.Bounds();
            return Math.Abs(ca.x - cb.x) * 2 < sa.x + sb.x && Math.Abs(ca.y - cb.y) * 2 < sa.y + sb.y
                && Math.Abs(ca.z - cb.z) * 2 < sa.z + sb.z;
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        /// <summary>
        /// Rotation moves the center, but the size stays aligned to the world axes, whereas Unity's
        /// box collider turns with its transform.
        /// </summary>
        internal override (Vector3 center, Vector3 size) Bounds()
        {
            var s = transform.lossyScale;
            return (transform.position + transform.rotation * Vector3.Scale(s, center),
                new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
        }
    }

    public sealed class Collision
    {
        internal Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public Transform transform => collider.transform;
    }

    public sealed class Camera : Behaviour
    {
        public float farClipPlane = 1000;
        public Rect pixelRect;
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        [NonSerialized] Material own;
        public Material material { get => own ??= new Material(); set => own = value; }
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public sealed class RectTransform : Component
    {
        public enum Axis { Horizontal, Vertical }
        Vector2 size = new Vector2(100, 100);
        public Rect rect => new Rect(-size.x / 2, -size.y / 2, size.x, size.y);
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            if (axis == Axis.Horizontal) this.size.x = size; else this.size.y = size;
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        public string text = "";
    }

    public sealed class Button : Behaviour { }
}
