// Stand-in for the Unity engine (UnityEngine): the built-in components and assets. Nothing is drawn,
// heard or simulated: each keeps the state that the game's scripts read back (text, texture, colour,
// enabled, clip, playing, volume, positions).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An asset the host makes: a named blank.</summary>
    public class Texture : Object { }
    public class Font : Object { }
    public class Material : Object
    {
        public Material(Shader shader) { }
    }
    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds; the host sets it (1 s unless set).</summary>
        public float length = 1;
    }

    public class AnimationClip : Object
    {
        /// <summary>Seconds; the host sets it (1 s unless set).</summary>
        public float length = 1;
    }

    /// <summary>A screen element; the position is in viewport units (0..1), the inset in pixels.</summary>
    public class GUIElement : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position, s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            return new Rect(p.x * Screen.width - w * 0.5f + pixelInset.x, p.y * Screen.height - h * 0.5f + pixelInset.y,
                            w + pixelInset.width, h + pixelInset.height);
        }
        public bool HitTest(Vector3 screenPosition) => enabled && GetScreenRect().Contains(screenPosition);
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Font font;
        public float lineSpacing = 1;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        /// <summary>As the engine does: a "One shot audio" object plays the clip and goes when it ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(go, clip ? clip.length : 0);
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool playOnAwake = true;
        void Awake() { if (playOnAwake) isPlaying = true; }
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Stop(bool withChildren) => isPlaying = false;
        /// <summary>No particles are simulated, so there are none to clear.</summary>
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public bool IsAlive() => isPlaying;
    }

    public enum PlayMode { StopSameLayer, StopAll }

    public class AnimationState
    {
        public string name;
        public float speed = 1;
        public float time;
        public AnimationClip clip;
        public float length => clip ? clip.length : 1;
    }

    /// <summary>Play sets the playing clip; the states keep the speed and the clip's length.</summary>
    public class Animation : Behaviour
    {
        public AnimationClip clip;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string playing { get; private set; }
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
        public bool Play() => clip ? Play(clip.name) : false;
        public bool Play(string animation) { playing = animation; return true; }
        public bool Play(string animation, PlayMode mode) => Play(animation);
        public void Stop() => playing = null;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        /// <summary>A box of the object's scale around its position (no physics is simulated).</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 c = transform.position, h = transform.lossyScale * 0.5f;
            float tmin = 0, tmax = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i], min = c[i] - Mathf.Abs(h[i]), max = c[i] + Mathf.Abs(h[i]);
                if (Mathf.Abs(d) < 1e-6f) { if (o < min || o > max) return false; continue; }
                float t1 = (min - o) / d, t2 = (max - o) / d;
                tmin = Mathf.Max(tmin, Mathf.Min(t1, t2)); tmax = Mathf.Min(tmax, Mathf.Max(t1, t2));
                if (tmin > tmax) return false;
            }
            hitInfo = new RaycastHit { point = ray.GetPoint(tmin), distance = tmin, collider = this };
            return true;
        }
    }
    public class BoxCollider : Collider { }

    /// <summary>Move moves the transform. No collision is simulated but the floor: it lies at the
    /// height the character first moves from, and the character does not sink through it.</summary>
    public class CharacterController : Collider
    {
        float? floor;
        public bool isGrounded { get; private set; } = true;
        public void Move(Vector3 motion)
        {
            floor ??= transform.position.y;
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= floor.Value + 1e-4f;
            if (p.y < floor.Value) p.y = floor.Value;
            transform.position = p;
        }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider ? collider.gameObject : null;
        public Transform transform => collider ? collider.transform : null;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 force, torque;
        public void AddForce(Vector3 f) => force += f;
        public void AddTorque(Vector3 t) => torque += t;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class LineRenderer : Renderer
    {
        public bool useWorldSpace;
        public Color startColor, endColor;
        public float startWidth, endWidth;
        public Vector3[] positions = new Vector3[0];
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetVertexCount(int count) => System.Array.Resize(ref positions, count);
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }
}
