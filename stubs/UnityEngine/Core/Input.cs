// Stand-in for the Unity engine's Input: mouse, keys and touches, fed by the host through PressMouse/ReleaseMouse/PressKey.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly Queue<object> events = new Queue<object>();
        static readonly List<KeyCode> keysDown = new List<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();
        static bool button, down, up;

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only button 0 is tracked, so buttons 1 and 2 always read false here, unlike Unity, which
        /// also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int b) { return b == 0 && button; }
        public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
        public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        // over: the object at that place; while the button is down the event system's raycast finds it when it is on a canvas.
        public static void PressMouse(Vector3 position, GameObject over = null) { events.Enqueue(new KeyValuePair<Vector3, GameObject>(position, over)); }
        public static void ReleaseMouse() { events.Enqueue(null); }
        public static void PressKey(KeyCode key) { events.Enqueue(key); }

        internal static void BeginFrame()
        {
            down = up = false;
            keysDown.Clear();
            if (events.Count == 0) return;
            object e = events.Dequeue();
            if (e is KeyValuePair<Vector3, GameObject>)
            {
                KeyValuePair<Vector3, GameObject> press = (KeyValuePair<Vector3, GameObject>)e;
                mousePosition = press.Key; down = !button; button = true;
                EventSystems.EventSystem.Press(press.Value);
            }
            else if (e is KeyCode) keysDown.Add((KeyCode)e);
            else { up = button; button = false; EventSystems.EventSystem.Press(null); }
        }

        internal static void ResetState() { EventSystems.EventSystem.Press(null); events.Clear(); keysDown.Clear(); button = down = up = false; mousePosition = Vector3.zero; }
    }
}
