// Stand-in for the Unity engine's components that only keep state here (no drawing, sound or
// physics): SpriteRenderer, Sprite, AudioSource, AudioClip, ParticleSystem, Animator, Rigidbody,
// UI Text and Image; and the colliders, which the engine uses for the mouse and triggers.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool enabled = true;
        public int sortingOrder;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        string state;
        public void Play(string stateName) { state = stateName; }
        public void Rebind() { state = null; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = state }; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual bool Contains(Vector3 p) { return false; }
        internal virtual bool Overlaps(Collider other) { return false; }
        /// <summary>How near the camera the collider's face is: the ray from the camera hits the nearest first.</summary>
        internal virtual float Front() { return transform.position.z; }
    }

    /// <summary>A box in x and y; z is not looked at.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        void Bounds(out Vector3 min, out Vector3 max)
        {
            var s = transform.lossyScale;
            var c = transform.position + Vector3.Scale(center, s);
            var half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0) * 0.5f;
            min = c - half;
            max = c + half;
        }

        /// <summary>A box scaled to nothing in x or y takes part in nothing.</summary>
        bool Empty(Vector3 min, Vector3 max) { return max.x <= min.x || max.y <= min.y; }

        internal override bool Contains(Vector3 p)
        {
            Bounds(out var min, out var max);
            return !Empty(min, max) && p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
        }

        internal override float Front()
        {
            var s = transform.lossyScale;
            return transform.position.z + center.z * s.z - Math.Abs(size.z * s.z) / 2f;
        }

        internal override bool Overlaps(Collider other)
        {
            if (!(other is BoxCollider box)) return false;
            Bounds(out var a0, out var a1);
            box.Bounds(out var b0, out var b1);
            return !Empty(a0, a1) && !Empty(b0, b1) && a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }
}
