// Stand-in for the Unity engine's built-in components (Camera, renderers, colliders, Animator, AudioSource, ParticleSystem) and the Android Java bridge: state kept plainly, nothing drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f, fieldOfView = 60f;
        public bool orthographic;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture;

        static IEnumerable<Camera> Enabled()
        {
            foreach (GameObject go in EngineLoop.SceneObjects())
                foreach (Component c in go.comps) if (c is Camera && c.live) yield return (Camera)c;
        }
        public static Camera main { get { foreach (Camera c in Enabled()) if (c.tag == "MainCamera") return c; return null; } }
        public static Camera[] allCameras { get { return new List<Camera>(Enabled()).ToArray(); } }
        int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        float HalfHeight(float z) { return orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = HalfHeight(p.z), aspect = (float)pixelWidth / pixelHeight;
            Vector3 local = new Vector3((p.x / pixelWidth * 2f - 1f) * h * aspect, (p.y / pixelHeight * 2f - 1f) * h, p.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfHeight(local.z), aspect = (float)pixelWidth / pixelHeight;
            return new Vector3((local.x / (h * aspect) + 1f) * 0.5f * pixelWidth, (local.y / h + 1f) * 0.5f * pixelHeight, local.z);
        }
        /// <summary>
        /// Only fills the target texture with the background colour in this stub; Unity draws the
        /// scene the camera sees.
        /// </summary>
        public void Render()
        {
            if (targetTexture == null) return;
            for (int i = 0; i < targetTexture.pixels.Length; i++) targetTexture.pixels[i] = backgroundColor;
        }
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get { return mat; } set { mat = value; } }
        /// <summary>
        /// Returns the shared material itself in this stub; Unity's material getter gives each
        /// renderer its own copy of the shared material.
        /// </summary>
        public Material material
        {
            get { if (mat == null) mat = new Material((Shader)null); return mat; }
            set { mat = value; }
        }
    }
    public class MeshRenderer : Renderer { }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class Collider : Component { }
    public sealed class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
    }

    public sealed class AudioSource : Behaviour
    {
        float startedAt = -1f;
        public AudioClip clip;
        public float volume = 1f, maxDistance = 500f;
        public bool mute, loop;
        public AudioRolloffMode rolloffMode;
        public bool isPlaying { get { return startedAt >= 0f && (loop || clip != null && Time.time - startedAt < clip.length); } }
        public float time { get { return isPlaying ? (Time.time - startedAt) % (clip != null && clip.length > 0 ? clip.length : float.MaxValue) : 0f; } }
        public void Play() { startedAt = Time.time; }
        public void Stop() { startedAt = -1f; }
    }

    public sealed class ParticleSystem : Component
    {
        public float startSize = 1f, startSpeed = 5f, startRotation;
        public bool isPlaying { get; private set; }
        public void Play(bool withChildren)
        {
            isPlaying = true;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true;
        }
    }

    public struct LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>
        /// Knows only the built-in names above and gives -1 for others; Unity also knows layers
        /// named in the project settings.
        /// </summary>
        public static int NameToLayer(string layerName) { return System.Array.IndexOf(names, layerName); }
    }

    public class AndroidJavaObject : System.IDisposable
    {
        readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        /// <summary>
        /// Calls here only log and return a default or a placeholder object, unlike Unity, which
        /// reaches the Java class on Android.
        /// </summary>
        static T Result<T>(string cls, string member)
        {
            Debug.Log("AndroidJava " + cls + "." + member);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(cls + "." + member) : default(T);
        }
        public void Call(string methodName, params object[] args) { Result<object>(className, methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { return Result<T>(className, methodName); }
        public T GetStatic<T>(string fieldName) { return Result<T>(className, fieldName); }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
