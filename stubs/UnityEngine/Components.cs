/*
 * Stand-in for the Unity engine's built-in components and assets (not Unity itself), with only
 * the members that src/ calls: the 2D physics body and colliders (moved by Engine's physics step;
 * there is no collision solver), Camera, Animator bools, ParticleSystem, renderers, text, and
 * placeholder sprites and clips. Nothing is drawn and nothing sounds: AudioSource prints the path
 * of each clip it plays.
 */
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
        /// <summary>The Resources path it was loaded from, for the start to show.</summary>
        public string path;
    }

    public class AudioClip : Object
    {
        public string path;
    }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1;
        public RigidbodyConstraints2D constraints { get; set; }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
    }

    public struct RaycastHit2D
    {
    }

    public static class Physics2D
    {
        /// <summary>There is no collision world, so a ray hits nothing.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) => default;
    }

    public class Camera : Behaviour
    {
        public const float PixelsPerUnit = 100;

        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main => GameObject.all.Find(g => g.tag == "MainCamera" && g.activeInHierarchy)?.GetComponent<Camera>();

        /// <summary>An orthographic view centred on the camera, PixelsPerUnit pixels to a unit.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 screen) =>
            new Vector3(transform.position.x + screen.x / PixelsPerUnit, transform.position.y + screen.y / PixelsPerUnit, transform.position.z + screen.z);
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public bool flipX { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;

        /// <summary>Nothing sounds here, so a source is never busy.</summary>
        public bool isPlaying => false;

        public void Play()
        {
            if (clip != null) Debug.Log("Sound: " + clip.path);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            if (oneShot != null) Debug.Log("Sound: " + oneShot.path);
        }
    }
}
