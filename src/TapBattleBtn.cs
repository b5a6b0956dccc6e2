/*
 * Shows the tap-battle entry button only while the proxy status is neither CLOSE nor OVER, checked
 * every fifth frame. A click while the status is OPEN stores the button's position, converted to
 * world space, in GameConst.tapBtnPoint and opens the join UI.
 */
using UnityEngine;
using UnityEngine.UI;
using pritanex.game;
public class TapBattleBtn : MonoBehaviour {
	public Button btn;


	private TapBattleProxy _tbp;

	void Start() {
		_tbp = NetManager.getProxyByName("tapBattleProxy") as TapBattleProxy;

		btn.onClick.AddListener(clickFun);
	}

	void clickFun() {
		if (_tbp.status == BattleStatus.OPEN) {
			GameConst.tapBtnPoint = btn.transform.position;
			GameConst.tapBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.tapBtnPoint);
			UIManager.showUI("ui/tapBattleUI/tapBattleJoinUI");
		}
	}

	private int count;
	void Update() {
		count++;
		// Because the check runs every fifth frame, visibility can lag a status change by up to
		// four frames.
		if (count == 5) {
			count = 0;
			if (_tbp.status == BattleStatus.CLOSE || _tbp.status == BattleStatus.OVER) {
				btn.gameObject.SetActive(false);
			} else {
				btn.gameObject.SetActive(true);
			}
		}
	}
}
