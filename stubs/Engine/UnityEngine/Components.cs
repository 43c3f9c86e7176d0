// Stand-in for Unity's built-in components (animation, audio, camera, colliders, renderers): they keep values, draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        public float length { get; internal set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
                return s;
            }
        }

        public bool Play() { return true; }
        public bool Play(string animation) { return true; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed { get; set; } = 1f;
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool bypassEffects { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void PlayOneShot(AudioClip clip) { }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = clip != null; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject root in Loop.roots.ToArray())
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                        if (c.isEnabled) return c;
                return null;
            }
        }

        // No projection is drawn: screen and world points map one to one through the camera's transform.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.TransformPoint(position); }
        public Vector3 WorldToScreenPoint(Vector3 position) { return transform.InverseTransformPoint(position); }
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
