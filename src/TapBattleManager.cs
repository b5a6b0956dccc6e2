/*
 * Runs a timed tap mini-game from a scene object. startBattle resets the score and a 15-second
 * countdown, switches several managers into tap-battle mode and shows its UI. Update counts the
 * timer down only while a battle is on and it is not paused. Meanwhile QTE prompts alternate left
 * and right at random gaps of 0.5 to 2 seconds, and showTowDrum turns on once 5 seconds remain. At
 * zero the timer pauses, finishTapBattle fires and a reward id chosen by score is sent through
 * TapBattleProxy; stopBattle reverses the mode switch and restores the other UI.
 */
using System;
using UnityEngine;
public class TapBattleManager : MonoBehaviour
{
	public static Action<bool> showAndHideUI;
	private static TapBattleManager sharedInstance;
	private float _time = 15;
	private float _maxTime = 15;
	private bool _startBattle;
	private int _currentQteScore;
	private float _qteTime;
	public static Action<bool> refreshQteCallBack;
	public static Action finishTapBattle;
	public static Action startTapBattleAction;
	private bool timePause;
	/// <summary>
	/// Each refreshQte replaces this with a random value, so the gap before the next prompt varies.
	/// </summary>
	private float qteRefreshTntervalTime = 0.5f;
	private bool leftOrRight = true;
	public float maxTime {
		get{ return _maxTime; }
	}
	public float time {
		get{ return _time; }
	}

	public bool startBattling{ get{ return _startBattle; } }

	public int currentQteScore{ get{ return _currentQteScore; } }

	public int qteTapCount{ get; private set; }

	public bool showTowDrum{ get; private set; }

	private void Awake ()
	{
		sharedInstance = this;
	}

	private void Start ()
	{
	}

	private void Update ()
	{
		if (_startBattle) {
			if (!timePause) {
				_time -= Time.deltaTime;
				// Fires once per battle, because showTowDrum is reset only in startBattle.
				if (!showTowDrum && _time <= 5) {
					showTowDrum = true;
					refreshQte ();
				}
				if (_time <= 0) {
					_time = 0;
					// Pausing keeps Update out of this whole block, so the reward is requested
					// once per countdown.
					timePause = true;
					if (finishTapBattle != null) {
						finishTapBattle ();
					}
					TapBattleProxy tbp = NetManager.getProxyByName ("tapBattleProxy") as TapBattleProxy;
					tbp.sendGetReward (getRewardId ());
					
				}
				
				_qteTime += Time.deltaTime;
				if (_qteTime >= qteRefreshTntervalTime) {
					// Subtracting the interval keeps the overshoot: 0.53 elapsed against 0.5
					// leaves 0.03 toward the next prompt.
					_qteTime -= qteRefreshTntervalTime;
					refreshQte ();
				}
				
			}
		}
	}

	private void refreshQte ()
	{
		// With no listener, neither the interval nor the side changes.
		if (refreshQteCallBack != null) {
			qteRefreshTntervalTime = UnityEngine.Random.Range (0.5f, 2f);
			leftOrRight = !leftOrRight;
			refreshQteCallBack (leftOrRight);
		}
	}

	public void setTimePause (bool pause)
	{
		timePause = pause;
	}

	public void startBattle ()
	{
		// The countdown starts paused and does not run until setTimePause(false) is called.
		timePause = true;
		qteTapCount = 0;
		_time = _maxTime;
		_currentQteScore = 0;
		// Starting at the full interval makes the first unpaused tick show a prompt immediately.
		_qteTime = qteRefreshTntervalTime;
		showTowDrum = false;
		//点击一次,放玩法开始
		MapManager.instance.startTapBattle ();
		PlayerManager.instance.startTapBattle ();
		HeroManager.instance.startTapBattle ();
		BattleManager.instance.startTapBattle ();
		FairyManager.instance.startTapBattle ();
		AngerManager.instance.startTapBattle ();
		if (showAndHideUI != null) {
			showAndHideUI (false);
		}
		UIManager.showUI ("ui/tapBattleUI/tapBattleUI");
		_startBattle = true;
		ActiveManager.instance.addProgress (ActiveType.tapBattleOnce, 1);
		if (startTapBattleAction != null) {
			startTapBattleAction ();
		}
	}

	public void stopBattle ()
	{
		timePause = true;
		_startBattle = false;
		UIManager.removeUI ("ui/tapBattleUI/tapBattleUI");
		MapManager.instance.stopTapBattle ();
		BattleManager.instance.stopTapBattle ();
		HeroManager.instance.stopTapBattle ();
		PlayerManager.instance.stopTapBattle ();
		FairyManager.instance.stopTapBattle ();
		AngerManager.instance.stopTapBattle ();
		if (showAndHideUI != null) {
			showAndHideUI (true);
		}
	}

	public void addScore ()
	{
		qteTapCount++;
		_currentQteScore++;
	}

	public int getRewardId ()
	{
		// The reward row is looked up from config by the final QTE score.
		gameRes.TapBattleRewardInfo tbr = GameConfig.getTapBattleReward (_currentQteScore);
		return tbr.id;
	}

	/// <summary>
	/// Falls back to the scene object named tapBattleManager when Awake has not run yet, and
	/// returns null if that object is absent.
	/// </summary>
	public static TapBattleManager instance {
		get {
			if (sharedInstance == null) {
				//此处注意要与你代码自动构建的gameObject的名称一致
				var go = GameObject.Find ("tapBattleManager");
				if (go != null) {
					sharedInstance = go.GetComponent<TapBattleManager> ();
				}
			}
			return sharedInstance;
		}
	}

	private void OnDestroy ()
	{
		// Clears refreshQteCallBack and the instance, so the getter searches the scene again after
		// this object is gone.
		refreshQteCallBack = null;
		sharedInstance = null;
	}
}
