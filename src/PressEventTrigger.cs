using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Raises press repeatedly while the pointer is held down, once every interval seconds; releasing
/// the pointer or leaving the control stops it.
/// </summary>
public class PressEventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler,IPointerExitHandler
{
    private int maxCount;

    public float interval = 0.2f;

    public int count = 1;

    private bool isPointDown;

    private float lastInvokeTime;

    [SerializeField]
    public UnityEngine.Events.UnityEvent press = new UnityEngine.Events.UnityEvent();

    // Use this for initialization

    void Start()
    {
        // The inspector count is saved here so it can be restored after each finished hold.
        maxCount = count;
    }

    // Update is called once per frame
    void Update()
    {
        if (isPointDown && Time.time - lastInvokeTime > interval)
        {
            press.Invoke();
            // A count of -1 means unlimited repeats. For a finite count, press fires once per
            // interval until the count runs out, and then the hold ends.
            if (count == -1)
            {
                //可以无限用
                lastInvokeTime = Time.time;
            }
            else
            {
                lastInvokeTime = Time.time;
                count--;
                if (count == 0)
                {
                    isPointDown = false;
                    count = maxCount;
                }
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isPointDown = true;
        // The first press fires only after interval has passed from pointer down, so short taps do
        // not trigger it.
        lastInvokeTime = Time.time;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isPointDown = false;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isPointDown = false;
    }

}
