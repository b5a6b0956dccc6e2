/*
 * Turns touches from TouchManager into camera moves: with one tracked finger it pans Camera.main,
 * and with two it zooms the orthographic size. Two slots hold the last positions, Vector3.zero
 * marks a slot as empty, and ending any touch empties both slots.
 */
using UnityEngine;

public class GestureManager : MonoBehaviour {


	private static GestureManager instance;
	private Vector3[] touchPos = new Vector3[2];
	private float distance;
	
	public static GestureManager getInstance{
		get{
			if (null == instance) {
				GameObject go = new GameObject ("GestureManager");
				instance = go.AddComponent<GestureManager> ();
			}
			return instance;
		}
	}

	void Awake(){
		instance = this;
		TouchManager.touchBeginEvent += touchBegin;
		TouchManager.touchMoveEvent += touchMove;
		TouchManager.touchEndEvent += touchEnd;
		touchPos [0] = Vector3.zero;
		touchPos [1] = Vector3.zero;
	}

	void OnDestroy(){
		TouchManager.touchBeginEvent -= touchBegin;
		TouchManager.touchMoveEvent -= touchMove;
		TouchManager.touchEndEvent -= touchEnd;
		instance = null;
	}

	public void init(){
		touchPos [0] = Vector3.zero;
		touchPos [1] = Vector3.zero;
	}

	void touchBegin (int touchIndex, Vector3 position)
	{
		// Indexes 2 and above are ignored, so only the first two touches are tracked.
		if (touchIndex >= 2) {
			return;
		}
		touchPos [touchIndex] = position;
		distance = Vector3.Distance (touchPos [0], touchPos [1]);
	}
	
	void touchMove (int touchIndex, Vector3 position)
	{
		if (touchIndex >= 2) {
			return;
		}

		// While slot 1 is empty the move is a pan. The first move only records a position, and
		// later moves shift the camera by the opposite of the finger offset, so a 10-unit move
		// right moves the camera 10 units left.
		if (touchPos [1] == Vector3.zero) {
			if (touchPos [0] == Vector3.zero) {
				touchPos [0] = position;
				return;
			}
			Vector3 offset = position -  touchPos [0];
			if (offset == Vector3.zero) {
				return;
			}
			offset = Camera.main.transform.position - offset;
			Camera.main.transform.position = offset;
			touchPos [0] = position;
			return;
		}
		touchPos [touchIndex] = position;
		float newDistance = Vector3.Distance (touchPos [0], touchPos [1]);

		// Spreading the fingers lowers the size by 5, but not below 100. Pinching raises it by 5,
		// up to Screen.height / 2 in integer division, which is 540 for a 1080-pixel screen.
		if (newDistance > distance) {
			float size = Camera.main.orthographicSize;
			size -= 5;
			    Camera.main.orthographicSize = Mathf.Max (100, size);
		} else {

			if (newDistance < distance) {
				float size = Camera.main.orthographicSize;
				size += 5;
				Camera.main.orthographicSize = Mathf.Min (Screen.height / 2, size);
			}
		}
		distance = newDistance;
	}

	void touchEnd (int touchIndex, Vector3 position)
	{
		touchPos [0] = Vector3.zero;
		touchPos [1] = Vector3.zero;
	}

}
