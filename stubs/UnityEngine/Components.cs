// Stand-in for the Unity engine (UnityEngine): the built-in components that src/ uses. Nothing is
// rendered or heard: renderers, audio, particles and animators keep what they are set to.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Blank placeholder for an imported sound.</summary>
    public class AudioClip : Object { }
    /// <summary>Placeholder for an imported image; bounds is the art's box in world units, empty unless set.</summary>
    public class Sprite : Object { public Bounds bounds; }
    /// <summary>Blank placeholder for an animator controller asset.</summary>
    public class RuntimeAnimatorController : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        /// <summary>The box of a SpriteRenderer's sprite at the object (scale not applied); else an empty box.</summary>
        public Bounds bounds => new Bounds(transform.position, this is SpriteRenderer r && r.sprite != null ? r.sprite.bounds.size : Vector3.zero);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    /// <summary>A contact, as the engine's part delivers it with OnCollisionEnter2D.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    /// <summary>Moved by Engine at each fixed step: gravity, forces, velocity. No collisions.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public bool isKinematic;
        public float gravityScale = 1;
        public float mass = 1;
        internal Vector2 force;
        public void AddForce(Vector2 f) => force += f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;
        /// <summary>Every clip started, in order, so a run can tell what was heard.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void Play() { isPlaying = true; played.Add(clip); }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) => played.Add(c);
    }

    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms }

    public struct AnimatorStateInfo
    {
        readonly string fullPath;
        internal AnimatorStateInfo(string fullPath) { this.fullPath = fullPath; }
        /// <summary>True for the state's name with or without its layer ("Base Layer.stand" or "stand").</summary>
        public bool IsName(string name) => fullPath != null && (name == fullPath || "Base Layer." + name == fullPath);
    }

    /// <summary>Bools by name and a current state set by name (Play); no clips and no transitions.</summary>
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public AnimatorCullingMode cullingMode;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void Play(string stateName) => state = stateName.Contains('.') ? stateName : "Base Layer." + stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class ParticleSystem : Component
    {
        public float startSpeed = 5;
    }

    /// <summary>An orthographic camera; main is the active one tagged "MainCamera".</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 9f / 16f;

        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, p.y + (v.y - 0.5f) * 2 * orthographicSize, p.z + v.z);
        }
    }
}
