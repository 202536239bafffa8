// Stand-in for the Unity engine's rendering, physics, animation and audio objects. Nothing is drawn
// or played here: each holds the state the scripts set and read back; bodies and colliders take part
// in the engine's physics step (Engine.StepPhysics).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        internal Texture2D() : this(1, 1) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;
        public Color color = Color.white;
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; }
    }

    public class AudioClip : Object { }

    // There is no sound output: a source holds its clip and whether it plays.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public bool isPlaying { get; private set; }
        public void PlayOneShot(AudioClip c, float volumeScale) { clip = c; isPlaying = c != null; }
        public void Stop() { isPlaying = false; }
    }

    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] Material[] m_Materials = new Material[0];
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public Material material
        {
            get { if (m_Materials.Length == 0) m_Materials = new[] { new Material((Shader)null) }; return m_Materials[0]; }
            set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; }
        }
        public Material[] materials { get { return m_Materials; } set { m_Materials = value; } }
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }

    // Moved by the engine's physics step (Engine.StepPhysics): the forces added since the last step
    // change the velocity, the velocity moves the object. No gravity, drag or contact response.
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        internal Vector3 force;
        public void AddForce(Vector3 f) { force += f; }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 1f;
        public float depth;
        public int cullingMask = -1;
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> l = new List<Camera>();
                foreach (Component c in Engine.LiveComponents(typeof(Camera))) if (((Camera)c).enabled) l.Add((Camera)c);
                return l.ToArray();
            }
        }

        // An orthographic camera: its orthographicSize is half the screen height in world units.
        float PixelsPerUnit { get { return orthographicSize == 0f ? 1f : Screen.height / (2f * orthographicSize); } }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(p.x * PixelsPerUnit + Screen.width / 2f, p.y * PixelsPerUnit + Screen.height / 2f, p.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit, (position.y - Screen.height / 2f) / PixelsPerUnit, position.z);
            return transform.position + transform.rotation * p;
        }
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    // Only the "Default" layer (0) exists here.
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : -1; }
    }

    public class AnimationClip : Object
    {
        public float length;
        public void AddEvent(AnimationEvent evt) { }
    }

    public class AnimationEvent
    {
        public string functionName = "";
        public float time;
    }

    public class AnimationState
    {
        public float time;
        public float speed = 1f;
    }

    // Play records the clip as playing (true); nothing moves. The clips' art is not here: a prefab
    // gives the component's own clip its length and the names of its events ("length = 0.8",
    // "events = A B"). That clip plays automatically each time the object becomes active (as
    // playAutomatically does) or Play(name) starts it, and, at its end, sends its events to the object
    // and its parents: the clips here stand on the object they animate, where Unity's may hang on a parent.
    public class Animation : MonoBehaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip;
        public string playing;
        public bool playAutomatically = true;
        public float length;
        public string[] events = new string[0];
        float played = -1f;

        void OnEnable() { if (playAutomatically && length > 0f) { Play(); played = 0f; } }
        void Update()
        {
            if (played < 0f || (played += Time.deltaTime) < length) return;
            played = -1f;
            playing = null;
            foreach (string e in events) SendMessageUpwards(e, SendMessageOptions.DontRequireReceiver);
        }

        public bool isPlaying { get { return playing != null; } }
        public bool Play() { playing = clip != null ? clip.name : ""; return true; }
        public bool Play(string animation) { playing = animation; if (length > 0f) played = 0f; return true; }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public AnimationState this[string name]
        {
            get
            {
                AnimationState st;
                if (!states.TryGetValue(name, out st)) states[name] = st = new AnimationState();
                return st;
            }
        }

        // No clips are loaded here: a clip asked for by name is a blank one of that name.
        public AnimationClip GetClip(string name)
        {
            AnimationClip c;
            if (!clips.TryGetValue(name, out c)) clips[name] = c = new AnimationClip { name = name };
            return c;
        }
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class ParticleEmitter : Component
    {
        public float minEnergy, maxEnergy;
    }

    public class ParticleSystem : Component
    {
        public float startLifetime = 5f;
        public void Play() { }
        public void Stop() { }
    }

    public enum EventType { KeyDown = 4, KeyUp = 5, Layout = 8 }

    // Immediate-mode drawing: nothing is drawn here.
    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) { }
    }

    // There is no keyboard here: the current event is always a layout pass.
    public class Event
    {
        public static Event current = new Event();
        public KeyCode keyCode;
        public EventType type = EventType.Layout;
    }
}
