using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

/// <summary>
/// Routes taps and holds from TouchManager into attacks, throttled by a shared cooldown and skipped
/// while the session is expired or offline.
/// </summary>
public class PlayerTapManager : MonoBehaviour
{
	//lifecycle
	private float cooldownTimer = 0f;
	/// <summary>
	/// Overwritten in Start from the server hit count, so this value only applies to holds before
	/// Start has run.
	/// </summary>
	float holdCooldown = 0.1f; // we want to find this amount from game server int.. max rate
	float touchCooldown = 0.04f; //we want to find this amount from game server int.. max rate

	public BoxCollider touchCollider;

	// singleton
	private static PlayerTapManager sharedInstance;
	bool testAutoTapIsOn = false; float testAutoTapTimer = 0f;

	// singleton
	public static PlayerTapManager instance
	{
		get
		{
			if (sharedInstance == null)
			{
				// The lookup name must match the scene object exactly, or instance stays null
				// until Awake runs.
				GameObject go = GameObject.Find("playerTabManager");
				if (go != null) sharedInstance = go.GetComponent<PlayerTapManager>();
			}
			return sharedInstance;
		}
	}

	void Awake()
	{
		sharedInstance = this;

		//subscribe to touch events from TouchManager
		TouchManager.touchBeginEvent += PlayerTouchHandler;
	}

	void OnDestroy()
	{
		TouchManager.touchBeginEvent -= PlayerTouchHandler;
		TouchManager.touchMoveEvent -= playerHoldTouchHandler;
		TouchManager.touchEndEvent -= playerReleasedTouchHandler;
	}

	//call from playerManager when upgrades are maxed
	public void EnableHoldTab(bool isEnabled)
	{
		if (isEnabled)
		{
			// Subscribing twice with true makes the handler run twice per event, so callers should
			// toggle only on a change of state.
			TouchManager.touchMoveEvent += playerHoldTouchHandler;
			TouchManager.touchEndEvent += playerReleasedTouchHandler;
		}
		else
		{
			TouchManager.touchMoveEvent -= playerHoldTouchHandler;
			TouchManager.touchEndEvent -= playerReleasedTouchHandler;
		}
	}

	private void playerHoldTouchHandler(int touchId, Vector3 position)
	{
		if (Global.sessionExpire) return;
		if (Global.offLine)return;

		// Holds share cooldownTimer with taps, so a tap also delays the next hold hit and the
		// other way round.
		if (cooldownTimer <= 0)
		{
			AngerManager.instance.playerTap();
			PlayerManager.instance.doTapAttack(position, false);
			cooldownTimer = holdCooldown;
		}
	}

	private void playerReleasedTouchHandler(int touchId, Vector3 position)
	{ }

	//http://forum.unity3d.com/threads/check-if-the-pointer-is-over-a-ui-element.335118/
	//http://answers.unity3d.com/questions/1073716/unity-53-ui-istouchover-detection-method.html
	//http://answers.unity3d.com/questions/1073716/unity-53-ui-istouchover-detection-method.html
	PointerEventData eventDataCurrentPosition;
	List<RaycastResult> results = new List<RaycastResult>();
	/// <summary>
	/// Resets the reused PointerEventData so fields from the previous raycast don't carry into this
	/// one.
	/// </summary>
	private void clearPointerEventData(PointerEventData ped)
	{
		ped.eligibleForClick = false;
		ped.pointerId = -1;
		ped.position = Vector2.zero;
		ped.delta = Vector2.zero;
		ped.pressPosition = Vector2.zero;
		ped.worldPosition = Vector3.zero;
		ped.worldNormal = Vector3.zero;
		ped.clickTime = 0.0f;
		ped.clickCount = 0;
		ped.scrollDelta = Vector2.zero;
		ped.useDragThreshold = true;
		ped.dragging = false;
		ped.button = PointerEventData.InputButton.Left;
	}

	//alternative way to check... https://docs.unity3d.com/Documentation/ScriptReference/Input-mousePosition.html
	bool IsPointerOverUIObject(Vector3 screenPosition) // Vector2 screenPosition is your touch or the mouse position
	{
		//Define a pointer event for the current position using the screen position provided
		if (eventDataCurrentPosition == null)
			eventDataCurrentPosition = new PointerEventData(EventSystem.current); 
		clearPointerEventData(eventDataCurrentPosition);
		eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);

		//Raycast the pointer using the defined event data and pass the results list to be populated
		results.Clear();
		// Any hit from any raycaster counts as being over the UI, so the touch is then not an
		// attack.
		EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

		return results.Count > 0;
	}
	
	private void PlayerTouchHandler(int touchId, Vector3 position)
	{
		if (Global.sessionExpire)return;
		if (Global.offLine)return;
		if (cooldownTimer <= 0)
		{
			// The cooldown and the anger tap are applied before the UI check, so a tap on a button
			// still uses up the cooldown window.
			cooldownTimer = touchCooldown;
			AngerManager.instance.playerTap();
			if (IsPointerOverUIObject(position))
			{
				return;
			}
			PlayerManager.instance.doTapAttack(position, false);
		}

	}

	void Start()
	{
		// With a hit count of 10 a hold attacks every 0.1 s; a count of zero yields infinity for
		// the float division and holds would fire only once.
		holdCooldown = 1f / GameServerVars.powerHoldingHitCount; //this is the amount we check for PowerOfHolding
	}

	//*** TEST PURPOSES ONLY *** 
	public void TestAutoTap()
	{
		if (testAutoTapIsOn) testAutoTapIsOn = false;
		else testAutoTapIsOn = true;
	}
	
	void Update()
	{
		// The timer may go slightly negative, which still counts as ready.
		if (cooldownTimer > 0) cooldownTimer -= Time.deltaTime;

		if (testAutoTapIsOn) { testAutoTapTimer -= Time.deltaTime; if (testAutoTapTimer <= 0) { AngerManager.instance.playerTap(); PlayerManager.instance.doTapAttack(Vector3.zero, false); testAutoTapTimer = 0.1f; } }
	}
}
