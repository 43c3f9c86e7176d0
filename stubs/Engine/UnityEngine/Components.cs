// Stand-in for Unity's built-in components (animation, audio, camera, colliders, renderers): they keep values, draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // An animation event as a clip names it: at its time the clip calls the method by name on the object's behaviours.
    public class AnimationEvent
    {
        public float time;
        public string functionName;
        public string stringParameter;
    }

    // A clip as a view names it: its length, its events, and for an Animator the bool parameter that plays it.
    public class AnimationClip
    {
        public string name;
        public string parameter;
        public float length = 1f;
        public AnimationEvent[] events = new AnimationEvent[0];
    }

    public class AnimationState
    {
        public float length { get; internal set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
    }

    // What Animation and Animator share: the clip playing, advanced each frame by the loop, firing its events.
    public abstract class ClipPlayer : Behaviour
    {
        internal static readonly List<ClipPlayer> playing = new List<ClipPlayer>();
        public List<AnimationClip> clips = new List<AnimationClip>();
        AnimationClip clip;
        float clipTime;

        protected abstract float Speed { get; }

        protected void PlayClip(AnimationClip c)
        {
            clip = c;
            clipTime = 0f;
            if (!playing.Contains(this)) playing.Add(this);
        }

        protected void StopClip(AnimationClip c)
        {
            if (clip == c) { clip = null; playing.Remove(this); }
        }

        public bool isPlaying { get { return clip != null; } }

        internal static void Tick(float dt)
        {
            foreach (ClipPlayer p in playing.ToArray())
            {
                if (p.clip == null || !p || !p.isActiveAndEnabled) { playing.Remove(p); continue; }
                AnimationClip c = p.clip;
                float from = p.clipTime, to = from + dt * Mathf.Abs(p.Speed);
                p.clipTime = to;
                // Only the string parameter is passed. An event method taking a float, an int, an
                // Object or an AnimationEvent, which Unity would call, is skipped here unless it
                // has a parameterless overload.
                foreach (AnimationEvent e in c.events)
                    if (e.time >= from && e.time < to && p.clip == c)
                        p.go.SendMessage(e.functionName, e.stringParameter);
                if (p.clip == c && to >= c.length) p.StopClip(c);
            }
        }
    }

    public class Animation : ClipPlayer
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                // An unknown name gets a new zero-length state here, where Unity returns null.
                // Speed and time set on a state do not change playback in this stub.
                if (!states.TryGetValue(name, out AnimationState s))
                    states[name] = s = new AnimationState { length = clips.Find(c => c.name == name)?.length ?? 0f };
                return s;
            }
        }

        protected override float Speed { get { return 1f; } }

        /// <summary>
        /// Plays the first listed clip; Unity's Play() plays the component's default clip.
        /// </summary>
        public bool Play() { return clips.Count > 0 && Play(clips[0].name); }

        public bool Play(string animation)
        {
            AnimationClip c = clips.Find(x => x.name == animation);
            if (c != null) PlayClip(c);
            return c != null;
        }
    }

    // Plays the clip whose bool parameter turns true; speed 0 holds it where it is.
    public class Animator : ClipPlayer
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed { get; set; } = 1f;
        protected override float Speed { get { return speed; } }

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }

        public void SetBool(string name, bool value)
        {
            bool was = GetBool(name);
            bools[name] = value;
            foreach (AnimationClip c in clips)
                if (c.parameter == name && value && !was) PlayClip(c);
                else if (c.parameter == name && !value) StopClip(c);
        }
    }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool bypassEffects { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        internal bool playing;
        // one-shot clips with the time they end
        internal readonly List<KeyValuePair<AudioClip, float>> oneShots = new List<KeyValuePair<AudioClip, float>>();
        public bool isPlaying { get { return playing || oneShots.Exists(s => s.Value > Time.time); } }
        /// <summary>
        /// Only sets a flag and makes no sound, unlike Unity.
        /// </summary>
        public void Play() { playing = clip != null; }
        public void PlayOneShot(AudioClip clip) { oneShots.RemoveAll(s => s.Value <= Time.time); if (clip != null) oneShots.Add(new KeyValuePair<AudioClip, float>(clip, Time.time + clip.length)); }
        public void Stop() { playing = false; oneShots.Clear(); }
        public void Pause() { playing = false; }
        public void UnPause() { playing = clip != null; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // Takes the first enabled camera in the scene and ignores tags; Unity's
                // Camera.main is the first enabled camera tagged MainCamera.
                foreach (GameObject root in Loop.roots.ToArray())
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                        if (c.isEnabled) return c;
                return null;
            }
        }

        // A plain orthographic projection: the screen (pixelWidth x pixelHeight) spans orthographicSize world units
        // from its middle to its top edge around the camera; a screen point's z is its distance in front of the camera.
        public float orthographicSize { get; set; } = 5f;
        public int pixelWidth { get; set; } = 1280;
        public int pixelHeight { get; set; } = 720;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float k = 2f * orthographicSize / pixelHeight;
            return transform.TransformPoint(new Vector3((position.x - pixelWidth * 0.5f) * k, (position.y - pixelHeight * 0.5f) * k, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.InverseTransformPoint(position);
            float k = pixelHeight / (2f * orthographicSize);
            return new Vector3(p.x * k + pixelWidth * 0.5f, p.y * k + pixelHeight * 0.5f, p.z);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class MeshFilter : Component { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; }
    }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3>();
        public float startWidth { get; private set; }
        public float endWidth { get; private set; }

        public void SetVertexCount(int count)
        {
            while (points.Count < count) points.Add(Vector3.zero);
            if (points.Count > count) points.RemoveRange(count, points.Count - count);
        }

        public void SetPosition(int index, Vector3 position) { points[index] = position; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }
}
