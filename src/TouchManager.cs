/*
 * Reads touches and the left mouse button each frame and turns them into static begin, move and
 * end events keyed by a slot index, which for touches is the finger id. For each slot it keeps the
 * last screen position and the change since the previous event, and GetTouchVelocity and
 * GetWorldPosition read these back. At most maxTouches touches are handled per frame. The mouse
 * always uses slot 0, which it shares with finger 0. The arrays are sized in Awake from
 * maxFingerID, so a new value for that field only takes effect if it is set before Awake.
 */
using UnityEngine;

public class TouchManager : MonoBehaviour
{
   public delegate void TouchBegin(int touchIndex,Vector3 position);
   public delegate void TouchEnd(int touchIndex,Vector3 position);
   public delegate void TouchMove(int touchIndex,Vector3 newPosition);
   /// <summary>
   /// Becomes true once a frame has two or more processed touches; only Awake sets it back to
   /// false.
   /// </summary>
   public bool multitouch{ get; private set; }
   private Vector3[] previousFrameDeltaPositions;
   private Vector3[] previousFrameTouchPositions;
   private static TouchManager sharedInstance;	
   private bool enableMouse = true;
   public int maxFingerID = 20;
   public int maxTouches = 2;
   public static TouchBegin touchBeginEvent;
   public static TouchEnd touchEndEvent;
   public static TouchMove touchMoveEvent;
   public TouchManager ()
   {
		
   }
   private void Awake ()
   {
	  sharedInstance = this;
	  multitouch = false;
	  // maxFingerID + 1 entries give ids 0 through maxFingerID a slot each; 20 gives 21 entries.
	  previousFrameDeltaPositions = new Vector3[maxFingerID + 1];
	  previousFrameTouchPositions = new Vector3[maxFingerID + 1];
	}
	/// <summary>
	/// The stored per-event position change in screen units; it is not divided by frame time.
	/// </summary>
	public Vector3 GetTouchVelocity (int touchIndex)
	{
		return previousFrameDeltaPositions [touchIndex];
	}
	/// <summary>
	/// Only slots 0 to maxTouches - 1 are converted, and other indices give Vector3.zero. The
	/// stored z is 0 for both touch and mouse positions.
	/// </summary>
	public Vector3 GetWorldPosition (int touchIndex, Camera camera)
	{
		if (touchIndex >= 0 && touchIndex < maxTouches) {
		    return camera.ScreenToWorldPoint (previousFrameTouchPositions [touchIndex]);
		} else {
			return Vector3.zero;
		}
	}
	private void Update ()
	{
		int count = Input.touchCount;

		if (count > maxTouches) {
			//Avoid too much iteration for nothing if we support only X touch
			count = maxTouches;
		}
		if (count > 1) {
			//Set the boolean to know we are in multitouch
			multitouch = true;
		}
		//Real touch stuff
		for (int i =0; i<count; ++i) {
			Touch current = Input.GetTouch (i);
			int cTouch = current.fingerId;

			// Ids above maxFingerID fall back to slot 0, which keeps the array index in range.
			if (cTouch > maxFingerID) {
				cTouch = 0;
			}
			Vector3 newPosition = current.position;
			if (current.phase == TouchPhase.Began) {
				//Touch just Began, Previous position = current position with delta = 0
				previousFrameTouchPositions [cTouch] = current.position;
				previousFrameDeltaPositions [cTouch] = Vector3.zero;
				if (touchBeginEvent != null) {
					touchBeginEvent (cTouch, newPosition);
				}
			} else if (current.phase == TouchPhase.Moved  || current.phase == TouchPhase.Stationary) {
				
				// Stationary touches also land here and yield a zero delta.
				previousFrameDeltaPositions [cTouch] = newPosition - previousFrameTouchPositions[cTouch];
				previousFrameTouchPositions [cTouch] = newPosition;

				if (touchMoveEvent != null) {
					touchMoveEvent (cTouch, newPosition);
				}
			} else if (current.phase == TouchPhase.Ended) {

				// The end event records the last movement before release.
				previousFrameDeltaPositions [cTouch] = newPosition - previousFrameTouchPositions[cTouch];
				previousFrameTouchPositions [cTouch] = newPosition;

				if (touchEndEvent != null) {
					touchEndEvent (cTouch, newPosition);
				}
			}
		}

		//Same as Touch part but Mouse related
		if (enableMouse) {
			// Down, held and up map to begin, move and end on slot 0. In the frame of release
			// GetMouseButton is false, so only the up branch runs.
			if (Input.GetMouseButtonDown (0)) {
				previousFrameTouchPositions [0] = Input.mousePosition;
				previousFrameDeltaPositions [0] = Vector3.zero;

				if (touchBeginEvent != null) {
					touchBeginEvent (0, Input.mousePosition);
				}
			} else if (Input.GetMouseButton (0)) {

				previousFrameDeltaPositions [0] = Input.mousePosition - previousFrameTouchPositions[0];
				previousFrameTouchPositions[0] = Input.mousePosition;

				if (touchMoveEvent != null) {
					touchMoveEvent (0, Input.mousePosition);
				}
			} else if (Input.GetMouseButtonUp (0)) {

				previousFrameDeltaPositions [0] = Input.mousePosition - previousFrameTouchPositions[0];
				previousFrameTouchPositions [0] = Input.mousePosition;

				if (touchEndEvent != null) {
					touchEndEvent (0, Input.mousePosition);
				}
			}
		}//End of test for mouse
	}
	//singleton
	public static TouchManager instance {
		// Falls back to the scene object named touchManager and returns null if it is not found.
		get {
			if (sharedInstance == null) {
				//此处注意要与你代码自动构建的gameObject的名称一致
				var go = GameObject.Find ("touchManager");
				if (go != null) {
					sharedInstance = go.GetComponent<TouchManager> ();
				} 
			}
			return sharedInstance;
		}
	}
}
