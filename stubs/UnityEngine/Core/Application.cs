// Stand-in for the Unity engine's Application: platform, paths, version, level loading, quit and URLs.
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        static string data = Path.Combine(Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
        static string persistent;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
        public static string version { get; set; } = "1.0";
        public static string bundleIdentifier { get; set; } = "com.company.game";
        /// <summary>
        /// Settable in this stub, and setting it reloads PlayerPrefs; in Unity, dataPath is
        /// read-only.
        /// </summary>
        public static string dataPath { get { return data; } set { data = value.Replace('\\', '/').TrimEnd('/'); PlayerPrefs.Reload(); } }
        public static string streamingAssetsPath { get { return data + "/StreamingAssets"; } }
        public static string persistentDataPath
        {
            get { return persistent ?? Path.Combine(Path.GetTempPath(), "persistent").Replace('\\', '/'); }
            set { persistent = value.Replace('\\', '/').TrimEnd('/'); PlayerPrefs.Reload(); }
        }
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static string loadedLevelName { get; internal set; } = "";

        public static void LoadLevel(string name) { EngineLoop.RequestLoad(name, null); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.RequestLoad(name, op);
            return op;
        }
        public static void Quit()
        {
            if (EngineLoop.QuitRequested) return;
            EngineLoop.QuitRequested = true;
            EngineLoop.Broadcast("OnApplicationQuit");
        }
        /// <summary>
        /// Only writes the URL to the log in this stub, unlike Unity, which opens it in the
        /// platform's browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public class AsyncOperation : YieldInstruction, IAsyncWait
    {
        internal int frame;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        bool IAsyncWait.Done { get { return isDone; } }
    }

    internal interface IAsyncWait { bool Done { get; } }
}
