// Stands in for Unity's EventSystem. Click is stand-in-only: the host's and tests' way to click an object.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        static EventSystem s_current;
        static GameObject s_pointerOver, s_pressed;

        // Made on first use when the scene has none.
        public static EventSystem current
        {
            get
            {
                if (s_current == null) s_current = new GameObject("EventSystem").AddComponent<EventSystem>();
                return s_current;
            }
        }

        protected void OnEnable() { s_current = this; }

        // Only the object being clicked, or a UI object pressed at its place, is under the pointer.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            GameObject over = s_pointerOver ?? s_pressed;
            if (over != null) raycastResults.Add(new RaycastResult { gameObject = over });
        }

        public bool IsPointerOverGameObject(int pointerId = -1) { return (s_pointerOver ?? s_pressed) != null; }

        // The object a mouse press is at (null on release): a raycast finds it while the button is
        // down, when it is on a canvas.
        internal static void Press(GameObject over)
        {
            s_pressed = over != null && over.GetComponentInParent<Canvas>() != null ? over : null;
        }

        // Pointer down, up and click, each to the first object up the parent chain that handles it.
        public static void Click(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return;
            var pos = (Vector2)target.transform.position;
            var data = new PointerEventData(current)
            {
                position = pos, pressPosition = pos, pointerEnter = target, eligibleForClick = true, clickCount = 1
            };
            s_pointerOver = target;
            try
            {
                data.pointerPress = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
                ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
                ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerClickHandler);
            }
            finally { s_pointerOver = null; }
        }
    }
}
